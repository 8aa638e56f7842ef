/*
 * Holds small data types: read-only holders for folder rights, rule selections, child folders,
 * folder items and event tags, plus a public-field record of anti-spam action settings.
 * PP_ItemDataList is a name-keyed property bag over ArrayList; its typed getters catch conversion
 * errors and fall back to defaults. PP_SelectedItems and PP_SelectedUserItems keep entries in a
 * SortedList keyed by ID, so enumeration and the pipe-joined ID string follow ascending ID order
 * and a duplicate ID is not stored. PP_PagingInformation keeps a page index inside the page count,
 * and two helper classes open a file in its registered program and then delete it.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Threading;
using System.Diagnostics;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
	#region Public Classes
	/// <summary>
	/// Five folder permissions fixed at construction with no setters, so a change in rights needs a
	/// new instance.
	/// </summary>
	public class PP_FolderRights {
		private bool g_canview = false;
		private bool g_cancreate = false;
		private bool g_canedit = false;
		private bool g_candelete = false;
		private bool g_isowner = false;
		
		public PP_FolderRights(bool View, bool Create, bool Edit, bool Delete, bool IsOwner) {
			g_canview = View;
			g_cancreate = Create;
			g_canedit = Edit;
			g_candelete = Delete;
			g_isowner = IsOwner;
		}
		
		public bool View {
			get {
				return g_canview;
			}
		}
		
		public bool Create {
			get {
				return g_cancreate;
			}
		}
					
		public bool Edit {
			get {
				return g_canedit;
			}
		}
		
		public bool Delete {
			get {
				return g_candelete;
			}
		}
		
		public bool Owner {
			get {
				return g_isowner;
			}
		}
	}
		
	/// <summary>
	/// One named entry of PP_ItemDataList; the public g_ fields and the properties reach the same
	/// storage, so a write through either is seen by both.
	/// </summary>
	public class PP_ItemDataItem {
		public string g_colname = null;
		public object g_colvalue = null;
		public object g_additionaldata = null;
		
		public PP_ItemDataItem() {
		}
		
		public string ColName {
			get {
				return g_colname;
			}
			set {
				g_colname = value;
			}
		}
		
		public object ColValue {
			get {
				return g_colvalue;
			}
			set {
				g_colvalue = value;
			}
		}
		
		public object AdditionalData {
			get {
				return g_additionaldata;
			}
			set {
				g_additionaldata = value;
			}
		}
	}
	
	/// <summary>
	/// Every lookup is a linear scan that stops at the first entry whose ColName equals the name
	/// case-sensitively, so cost grows with Count. UpdateItem never adds a second entry for a name,
	/// but the inherited Add can, and only the first of such duplicates is reachable.
	/// </summary>
	public class PP_ItemDataList : System.Collections.ArrayList {
		public void UpdateItem(string colname, object colvalue) {
			// Passes null, so updating an existing entry through this overload also clears its
			// AdditionalData.
			UpdateItem(colname, colvalue, null);
		}
			
		public void UpdateItem(string colname, object colvalue, object additionaldata) {
			
			// An existing name is updated in place, with both ColValue and AdditionalData
			// overwritten.
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					item.ColValue = colvalue;
					item.AdditionalData = additionaldata;
					return;
				}		
			}
			
			// No match, so a new entry is appended and entries keep their first-insertion order.
			PP_ItemDataItem newitem = new PP_ItemDataItem();
			newitem.ColName = colname;
			newitem.ColValue = colvalue;
			newitem.AdditionalData = additionaldata;
			Add(newitem);
		}
		
		/// <summary>
		/// Removes only the first matching entry; an unknown name does nothing. PP_ItemDataItem
		/// doesn't override Equals, so Remove matches by reference and drops exactly the entry
		/// found.
		/// </summary>
		public void RemoveItem(string colname) {
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					Remove(item);
					return;
				}		
			}
		}
		
		/// <summary>
		/// Returns the raw stored value, or null for a missing name; a stored null looks the same
		/// as a missing name, which ValueExists can tell apart.
		/// </summary>
		public object GetItemValue(string colname) {
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					return item.ColValue;
				}		
			}
			
			return null;
		}
					
		/// <summary>
		/// defvalue applies only to a missing name; a present entry holding null still returns
		/// null.
		/// </summary>
		public object GetItemValue(string colname, object defvalue) {
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					return item.ColValue;
				}		
			}
			
			return defvalue;
		}
		
		public bool ValueExists(string colname) {
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					return true;
				}		
			}
			
			return false;
		}
				
		/// <summary>
		/// A missing name gives null, but a present entry gives a string: Convert.ToString turns a
		/// null value into an empty string, and a conversion that throws is caught and mapped to
		/// empty too.
		/// </summary>
		public string GetItemValueStr(string colname) {
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					string textVal = "";
					try {
						textVal = Convert.ToString(item.ColValue);
					}
					catch {
						textVal = "";
					}
					
					// Covers a value whose own ToString returns null, so a present entry never
					// yields null here.
					if(textVal == null) {
						textVal = "";
					}
					
					return textVal;
				}		
			}
			
			return null;
		}
			
		/// <summary>
		/// defvalue applies only to a missing name; a present entry that fails to convert returns
		/// an empty string, not defvalue, and this overload has no null guard after the conversion.
		/// </summary>
		public string GetItemValueStr(string colname, string defvalue) {
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					string textVal = "";
					try {
						textVal = Convert.ToString(item.ColValue);
					}
					catch {
						textVal = "";
					}
					return textVal;
				}		
			}
			
			return defvalue;
		}
		
		/// <summary>
		/// Convert.ToBoolean accepts "True" or "false" in any case and maps a null value to false;
		/// a string such as "yes" throws, is caught and leaves false. A missing name also returns
		/// false.
		/// </summary>
		public bool GetItemValueBool(string colname) {
			bool boolVal = false;
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					
					try {
						boolVal = Convert.ToBoolean(item.ColValue);
					}
					catch {
					}
					return boolVal;
				}		
			}
			
			return false;
		}
			
		public bool GetItemValueBool(string colname, bool defvalue) {
			// Starting at defvalue makes a present entry that fails to convert return defvalue,
			// while a null value still converts to false, not to defvalue.
			bool boolVal = defvalue;
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					
					try {
						boolVal = Convert.ToBoolean(item.ColValue);
					}
					catch {
					}
					return boolVal;
				}		
			}
			
			return defvalue;
		}
		
		/// <summary>
		/// Convert.ToInt32 rounds numbers to the nearest even integer, so 2.5 becomes 2 and 3.5
		/// becomes 4. A string must be an integer, so "3.5" throws and the result stays 0, as it
		/// does for overflow or a missing name.
		/// </summary>
		public int GetItemValueInt(string colname) {
			int intVal = 0;
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					
					try {
						intVal = Convert.ToInt32(item.ColValue);
					}
					catch {
					}
					return intVal;
				}		
			}
			
			return 0;
		}
			
		public int GetItemValueInt(string colname, int defvalue) {
			// Starting at defvalue makes a failed or overflowing conversion return defvalue; a
			// null value converts to 0 instead.
			int intVal = defvalue;
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					
					try {
						intVal = Convert.ToInt32(item.ColValue);
					}
					catch {
					}
					return intVal;
				}		
			}
			
			return defvalue;
		}
		
		/// <summary>
		/// Same pattern for float: a failed conversion or a missing name gives 0. A string is
		/// parsed with the current culture's number format.
		/// </summary>
		public float GetItemValueSingle(string colname) {
			float singleVal = 0;
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					
					try {
						singleVal = Convert.ToSingle(item.ColValue);
					}
					catch {
					}
					return singleVal;
				}		
			}
			
			return 0;
		}
					
		public float GetItemValueSingle(string colname, float defvalue) {
			// Starts at defvalue so a present entry that fails to convert falls back to it, while
			// a missing name returns defvalue directly.
			float singleVal = defvalue;
			for(int i = 0; i<this.Count; i++) {
				PP_ItemDataItem item = (PP_ItemDataItem)this[i];
				if(item.ColName.Equals(colname)) {
					
					try {
						singleVal = Convert.ToSingle(item.ColValue);
					}
					catch {
					}
					return singleVal;
				}		
			}
			
			return defvalue;
		}
		
		public void ResetItems() {
			this.Clear();
		}
	}
			
	/// <summary>
	/// Item and folder IDs fixed at construction, with no setters.
	/// </summary>
	public class PP_RuleSelectedItem {
		private int g_itemid = 0;
		private int g_folderid = 0;
			
		public PP_RuleSelectedItem(int ItemID, int FolderID) {
			g_itemid = ItemID;
			g_folderid = FolderID;
		}
		
		public int ItemID {
			get {
				return g_itemid;
			}
		}
		
		public int FolderID {
			get {
				return g_folderid;
			}
		}
	}
			
	/// <summary>
	/// Name, description and type strings stored exactly as passed, including null, and never
	/// changed afterwards.
	/// </summary>
	public class PP_ChildFolder {
		private string g_name = "";
		private string g_desc = "";
		private string g_type = "";
		
		public PP_ChildFolder(string Name, string Desc, string Type) {
			g_name = Name;
			g_desc = Desc;
			g_type = Type;
		}
		
		public string Name {
			get {
				return g_name;
			}
		}
		
		public string Description {
			get {
				return g_desc;
			}
		}
		
		public string Type {
			get {
				return g_type;
			}
		}
	}
	
	/// <summary>
	/// Every field is public and writable, so callers may change any action setting after
	/// construction.
	/// </summary>
	public class PP4_AntiSpamActionInformationEx
	{
		/// <summary>
		/// Contains the remarks of the tested mail.
		/// </summary>
		public string RetVal;

		/// <summary>
		/// Index of the priority information.
		/// </summary>
		public int PriAction;

		/// <summary>
		/// Reject code
		/// </summary>
		public int RejectCode;

		/// <summary>
		/// Reject message
		/// </summary>
		public string RejectMessage;

		/// <summary>
		/// Redirect address
		/// </summary>
		public string RedirectAddress;

		/// <summary>
		/// Indicates that the mail must be moved to the specified folder.
		/// MoveToFolder must be set.
		/// </summary>
		public int MoveToFolderID;

		/// <summary>
		/// Name of the folder to move to
		/// </summary>
		public string MoveToFolderName;

		/// <summary>
		/// Indicates that the challenge response must be set
		/// </summary>	
		public bool SendChallengeResponseRequest;

		/// <summary>
		/// Indicates that the mail must be moved to the
		/// predefined junkmail folder.
		/// </summary>
		public bool MoveToJunk;

		/// <summary>
		/// Indicates whether to DontProcessFollowing rules
		/// </summary>
		public bool DontProcessFollowing;

		/// <summary>
		/// Indicates whether to add a heade
		/// </summary>
		public bool AddHeader;

		/// <summary>
		/// The name of the header to add
		/// </summary>
		public string HeaderName;

		/// <summary>
		/// The value of the header to add
		/// </summary>
		public string HeaderValue;

		/// <summary>
		/// Indicates whether to add a tag
		/// </summary>
		public bool AddTag;

		/// <summary>
		/// The ID of the tag to add
		/// </summary>
		public int AddTagID;

		/// <summary>
		/// The name of the tag to add
		/// </summary>
		public string AddTagName;

		/// <summary>
		/// Indicates whether to set an SPAM Confidence Level
		/// </summary>
		public bool SetSCL;

		/// <summary>
		/// The SCL to set
		/// </summary>
		public int	SCLValue = 0;

		/// <summary>
		/// Auto add to blacklist
		/// </summary>
		public bool AddToBlacklist;

		/// <summary>
		/// Auto add to blacklist (by ip address)
		/// </summary>
		public bool AddToBlacklistIP;

		/// <summary>
		/// Indicates whether a not generator is to be set
		/// </summary>
		public string NotFrom;

		/// <summary>
		/// Indicates whether a sender is to be notified
		/// </summary>
		public bool NotSender;

		/// <summary>
		/// The ID of the sender
		/// </summary>
		public int NotSenderID;

		/// <summary>
		/// The name of the sender
		/// </summary>
		public string NotSenderName;

		/// <summary>
		/// Indicates whether a senders manager is to be notified
		/// </summary>
		public bool	NotSenderManager;

		/// <summary>
		/// The ID of the sender manager
		/// </summary>
		public int NotSenderManagerID;

		/// <summary>
		/// The name of the sender manager
		/// </summary>
		public string NotSenderManagerName;
			
		/// <summary>
		/// Indicates whether administrators are to be notified
		/// </summary>
		public bool NotAdmin;

		/// <summary>
		/// The ID of the administrator to notify
		/// </summary>
		public int NotAdminID;

		/// <summary>
		/// The name of the administrator to notify
		/// </summary>
		public string NotAdminName;
			
		/// <summary>
		/// Indicates whether someone else is to be notified
		/// </summary>
		public bool NotOther;

		/// <summary>
		/// The ID of the other to notify
		/// </summary>
		public int NotOtherID;

		/// <summary>
		/// The name of the other to notify
		/// </summary>
		public string NotOtherName;

		/// <summary>
		/// The address of the other to notify
		/// </summary>
		public string NotOtherAddress;

		/// <summary>
		/// Indicates whether a recipient is to be notified
		/// </summary>
		public bool NotRecipient;

		/// <summary>
		/// The ID of the Recipient
		/// </summary>
		public int NotRecipientID;

		/// <summary>
		/// The name of the Recipient
		/// </summary>
		public string NotRecipientName;

		/// <summary>
		/// Indicates whether a recipient manager is to be notified
		/// </summary>
		public bool NotRecipientManager;

		/// <summary>
		/// The ID of the recipient manager
		/// </summary>
		public int NotRecipientManagerID;

		/// <summary>
		/// The name of the recipient manager
		/// </summary>
		public string NotRecipientManagerName;

		/// <summary>
		/// Indicates whether to archive the mail
		/// </summary>
		public bool EnableArchive;

		/// <summary>
		/// The folder to archive to
		/// </summary>
		public int ArchiveID;

		/// <summary>
		/// Archive the whole mail
		/// </summary>
		public bool ArchiveAll;
		
		/// <summary>
		/// Copies every argument, except that a RejectCode of 0 becomes 550 and an empty
		/// RejectMessage is replaced by a localized default text. RejectMessage must be non-null
		/// because its Length is read. EnableArchive, ArchiveID and ArchiveAll are not parameters
		/// and stay false or 0.
		/// </summary>
		public PP4_AntiSpamActionInformationEx(
			string RetVal,int PriAction,
			int	RejectCode, string RejectMessage,
			string RedirectAddress, 
			int MoveToFolderID, string MoveToFolderName,
			bool SendChallengeResponseRequest,
			bool MoveToJunk, bool DontProcessFollowing,
			bool AddHeader, string HeaderName,
			string HeaderValue,bool AddTag,
			int AddTagID, string AddTagName,
			bool SetSCL, int SCLValue,
			bool AddToBlacklist, bool AddToBlacklistIP,
			string NotFrom,
			bool NotSender, int NotSenderID,
			string NotSenderName,
			bool NotSenderManager, int NotSenderManagerID,
			string NotSenderManagerName,
			bool NotAdmin, int NotAdminID,
            string NotAdminName,
			bool NotOther,int NotOtherID,
			string NotOtherName, string NotOtherAddress,
			bool NotRecipient,int NotRecipientID,
			string NotRecipientName,
			bool NotRecipientManager, int NotRecipientManagerID,
			string NotRecipientManagerName
		)
		{
			this.RetVal = RetVal;
			this.PriAction = PriAction;
			this.RejectCode = RejectCode;
			// 550 is the SMTP permanent failure reply for an action not taken, used whenever no
			// code was given.
			if(this.RejectCode == 0)
				this.RejectCode = 550;
			this.RejectMessage = RejectMessage;
			if(this.RejectMessage.Length == 0)
				this.RejectMessage = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");
			this.RedirectAddress = RedirectAddress;
			this.MoveToFolderID = MoveToFolderID;
			this.MoveToFolderName = MoveToFolderName;
			this.SendChallengeResponseRequest = SendChallengeResponseRequest;
			this.MoveToJunk = MoveToJunk;
			this.DontProcessFollowing = DontProcessFollowing;
			this.AddHeader = AddHeader;
			this.HeaderName = HeaderName;
			this.HeaderValue = HeaderValue;
			this.AddTag = AddTag;
			this.AddTagID = AddTagID;
			this.AddTagName = AddTagName;
			this.SetSCL = SetSCL;
			this.SCLValue = SCLValue;
			this.AddToBlacklist = AddToBlacklist;
			this.AddToBlacklistIP = AddToBlacklistIP;
			this.NotFrom = NotFrom;
			this.NotSender = NotSender;
			this.NotSenderID = NotSenderID;
			this.NotSenderName = NotSenderName;
			this.NotSenderManager = NotSenderManager;
			this.NotSenderManagerID = NotSenderManagerID;
			this.NotSenderManagerName = NotSenderManagerName;
			this.NotAdmin = NotAdmin;
			this.NotAdminID = NotAdminID;
			this.NotAdminName = NotAdminName;
			this.NotOther = NotOther;
			this.NotOtherID = NotOtherID;
			this.NotOtherName = NotOtherName;
			this.NotOtherAddress = NotOtherAddress;
			this.NotRecipient = NotRecipient;
			this.NotRecipientID = NotRecipientID;
			this.NotRecipientName = NotRecipientName;
			this.NotRecipientManager = NotRecipientManager;
			this.NotRecipientManagerID = NotRecipientManagerID;
			this.NotRecipientManagerName = NotRecipientManagerName;
		}
		
		/// <summary>
		/// Applies the same RejectCode and RejectMessage defaults as the full constructor, but sets
		/// no notification fields, so their flags stay false, IDs 0 and strings null, as do the
		/// archive fields.
		/// </summary>
		public PP4_AntiSpamActionInformationEx(
			string RetVal,int PriAction,
			int	RejectCode, string RejectMessage,
			string RedirectAddress, 
			int MoveToFolderID, string MoveToFolderName,
			bool SendChallengeResponseRequest,
			bool MoveToJunk, bool DontProcessFollowing,
			bool AddHeader, string HeaderName,
			string HeaderValue,bool AddTag,
			int AddTagID, string AddTagName,
			bool SetSCL, int SCLValue,
			bool AddToBlacklist, bool AddToBlacklistIP
		)
		{
			this.RetVal = RetVal;
			this.PriAction = PriAction;
			this.RejectCode = RejectCode;
			if(this.RejectCode == 0)
				this.RejectCode = 550;
			this.RejectMessage = RejectMessage;
			if(this.RejectMessage.Length == 0)
				this.RejectMessage = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");
			this.RedirectAddress = RedirectAddress;
			this.MoveToFolderID = MoveToFolderID;
			this.MoveToFolderName = MoveToFolderName;
			this.SendChallengeResponseRequest = SendChallengeResponseRequest;
			this.MoveToJunk = MoveToJunk;
			this.DontProcessFollowing = DontProcessFollowing;
			this.AddHeader = AddHeader;
			this.HeaderName = HeaderName;
			this.HeaderValue = HeaderValue;
			this.AddTag = AddTag;
			this.AddTagID = AddTagID;
			this.AddTagName = AddTagName;
			this.SetSCL = SetSCL;
			this.SCLValue = SCLValue;
			this.AddToBlacklist = AddToBlacklist;
			this.AddToBlacklistIP = AddToBlacklistIP;
		}
	}
	#endregion

	#region Structures
	/// <summary>
	/// Pairs a PP_Folder with a string ID; both are fixed at construction.
	/// </summary>
	public class PP_FolderItem {
		private PP_Folder folder = null;
		private string id = "";
		
		public PP_FolderItem(PP_Folder Folder, string ID) {
			this.folder = Folder;
			this.id = ID;
		}
		
		public PP_Folder Folder {
			get {
				return folder;
			}
		}
		
		public string ID {
			get {
				return id;
			}
		}
	}
	
	/// <summary>
	/// HasIP and HasEmail read Length, so both strings must be non-null, and an empty string counts
	/// as absent.
	/// </summary>
	public class PP_EventTagContent {
		private string IP = "";
		private string Email = "";
		private int Row = 0;

		public PP_EventTagContent(int RowNumber, string IP, string Email) {
			this.Row = RowNumber;
			this.IP = IP;
			this.Email = Email;
		}

		public bool HasIP {
			get {
				return this.IP.Length > 0;
			}
		}

		public bool HasEmail {
			get {
				return this.Email.Length > 0;
			}
		}

		public string IPAddress {
			get {
				return this.IP;
			}
		}

		public string EmailAddress {
			get {
				return this.Email;
			}
		}

		public int RowNumber {
			get {
				return this.Row;
			}
		}
	}

	/// <summary>
	/// PageNo stays in 0..PageCount-1 while items exist and is 0 otherwise. pageCount starts at 0,
	/// so UpdateItemCount must run before PageNo can be set; until then the setter ignores every
	/// value.
	/// </summary>
	public class PP_PagingInformation {
		private int pageSize = 0;
		private int pageNo = 0;
		private int pageCount = 0;
		private int totItemCount = 0;

		public PP_PagingInformation(int PageSize) {
			this.pageSize = PageSize;
		}

		/// <summary>
		/// PageSize must be non-zero for the division. The method recomputes pageCount from the new
		/// total and pulls pageNo back if it now points past the last page.
		/// </summary>
		public void UpdateItemCount(int ItemCount) {
			this.totItemCount = ItemCount;
			if(ItemCount > 0) {
				this.totItemCount = ItemCount;
				// Integer division, plus one for a partly filled last page. For example, 25 items at
				// 10 per page gives 25/10+1 = 3 pages, and 20 items gives 2 pages.
				this.pageCount = this.totItemCount / this.pageSize + (this.totItemCount % this.pageSize == 0 ? 0 : 1);
				// Clamp after shrinking: on page 4 with 45 items at 10 per page, dropping to 25
				// items gives 3 pages and moves pageNo to 2.
				if(this.pageNo >= this.pageCount)
					this.pageNo = this.pageCount - 1;
			}
			else {
				// A zero or negative total resets both values, so StartEnumerateIndex becomes 0
				// and neither step method allows a move.
				this.pageCount = 0;
				this.pageNo = 0;
			}
		}

		public int PageSize {
			get {
				return this.pageSize;
			}
		}

		public int PageNo {
			get {
				return this.pageNo;
			}
			set {
				// Out-of-range values are dropped without error; a caller can only tell whether
				// the page changed by reading PageNo back.
				if(value < this.pageCount && value > -1)
					this.pageNo = value;
			}
		}

		public int PageCount {
			get {
				return this.pageCount;
			}
		}

		public int StartEnumerateIndex {
			get {
				// Index of the first item on the current page: page 2 at 10 per page starts at 20.
				return this.pageNo * this.pageSize;
			}
		}

		public bool CanStepForward() {
            // True while a later page exists: with 3 pages only pages 0 and 1 can step forward,
            // and with no items pageCount is 0, so this is false.
            return this.pageNo < ( this.pageCount -1 );
        }

        public bool CanStepBack() {
            return this.pageNo > 0;
        }
    }
    #endregion

	#region Miscellaneous Utility Classes
	/// <summary>
	/// The constructor converts raw message bytes into a .msg file through Outlook and a Redemption
	/// SafeMailItem on the caller's thread. It then opens the file on a new thread and deletes it
	/// after the viewer exits or the wait ends.
	/// </summary>
	public class DisplayArchiveMessageThread {
		string Filename = "";

		public DisplayArchiveMessageThread(Byte[] Content) {
			Outlook._Application olApp = new Outlook.Application();
			Outlook._MailItem olItem = (Outlook._MailItem)olApp.CreateItem(Outlook.OlItemType.olMailItem);
			Redemption.ISafeMailItem safeItem = new Redemption.SafeMailItem();
			safeItem.Item = olItem;
			// The bytes go to a randomly named .eml file in the registry's TempPath folder,
			// because the import reads from a file; that file is deleted right after the import.
			string tempFile = MiscUtils.CreateRandomFilename(RegUtils.GetPPString("TempPath"), ".eml");
			System.IO.FileStream fs = new System.IO.FileStream(tempFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			fs.Write(Content, 0, Content.Length);
			fs.Close();

			safeItem.Import(tempFile, 1024);
			System.IO.File.Delete(tempFile);
			// A second random name receives the .msg copy, and Filename passes it to the thread,
			// which deletes it.
			tempFile = MiscUtils.CreateRandomFilename(RegUtils.GetPPString("TempPath"), ".msg");
			safeItem.SaveAs(tempFile, Outlook.OlSaveAsType.olMSG);
			this.Filename = tempFile;
			// Opening runs on its own thread, so the constructor returns without waiting for the
			// viewer.
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ThreadEntry));
			thread.Start();
		}

		/// <summary>
		/// Opens the .msg in its registered program, waits up to 5 seconds, then tries to delete it
		/// with a one-second pause after each failure, because the program may still hold the file
		/// open. A file still locked after the last attempt is left on disk.
		/// </summary>
		void ThreadEntry() {
			System.Diagnostics.Process p = System.Diagnostics.Process.Start(this.Filename);
			try {
				p.WaitForExit(5000);
			}
			catch { }
			int count = 0;
			do {
				try {
					System.IO.File.Delete(this.Filename);
				}
				catch {
					System.Threading.Thread.Sleep(1000);
					continue;
				}
				break;
			}
			while(count++ < 10);
			if(p != null)
				p.Dispose();
		}
	}

	/// <summary>
	/// The SortedList is keyed by ID, so GetAt, enumeration and GetIDString follow ascending ID
	/// order regardless of insertion order, and a second item with an existing ID is not stored.
	/// </summary>
	public class PP_SelectedItems: System.Collections.IEnumerable {
		private System.Collections.SortedList items = null;

		public PP_SelectedItems() {
			this.items = new System.Collections.SortedList();
		}

		/// <summary>
		/// Returns the argument even when its ID was already present; in that case the stored entry
		/// is the earlier one, not the returned object.
		/// </summary>
		public PP_SelectedItem Add(PP_SelectedItem newItem) {
			if(! this.items.ContainsKey(newItem.ID))
				this.items.Add(newItem.ID, newItem);
			return newItem;
		}

		/// <summary>
		/// The item is built before the check, so on a duplicate ID the caller gets a new object
		/// that is not in the collection.
		/// </summary>
		public PP_SelectedItem Add(int ID, string Name, string Desc) {
			PP_SelectedItem item = new PP_SelectedItem(ID, Name, Desc);
			if(! this.items.ContainsKey(item.ID))
				this.items.Add(item.ID, item);
			return item;
		}

		/// <summary>
		/// Index is a position in ID order, not an ID: with IDs 3, 7 and 12, GetAt(1) returns the
		/// item with ID 7.
		/// </summary>
		public PP_SelectedItem GetAt(int Index) {
			return (PP_SelectedItem)this.items.GetByIndex(Index);
		}

		public PP_SelectedItem GetByID(int ID) {
			if(this.items.ContainsKey(ID))
				return (PP_SelectedItem)this.items[ID];
			return null;
		}

		public int Count {
			get {
				return this.items.Count;
			}
		}

		/// <summary>
		/// Joins IDs with '|' in ascending order: adding 12, 3 and 7 gives "3|7|12", and an empty
		/// collection gives an empty string.
		/// </summary>
		public string GetIDString() {
			StringBuilder sb  = new StringBuilder();
			foreach(PP_SelectedItem item in this.items.Values) {
				if(sb.Length > 0)
					sb.Append("|");
				sb.Append(item.ID.ToString());
			}
			return sb.ToString();
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new PP_SelectedItemsEnumerator(this);
		}

		/// <summary>
		/// Walks the owning collection by position through GetAt and reads Count on every step, so
		/// it sees items added during enumeration instead of throwing.
		/// </summary>
		private class PP_SelectedItemsEnumerator: System.Collections.IEnumerator {
			private PP_SelectedItems Items;
			private int currentLocation;
			
			public PP_SelectedItemsEnumerator(PP_SelectedItems Items) {
				this.Items = Items;
				this.currentLocation = -1;
			}

			public void Reset() {
				this.currentLocation = -1;
			}

			public object Current {
				get {
					// Rejects only a position past the end.
					if(currentLocation >= this.Items.Count)
						throw new InvalidOperationException("The enumerator is invalid");
					return this.Items.GetAt(this.currentLocation);
				}
			}
			
			public bool MoveNext() {
				this.currentLocation++;
				if(this.currentLocation < this.Items.Count)
					return true;
				return false;
			}
		}
	}

	/// <summary>
	/// ID, name and description are fixed at construction; the key-value table is created only on
	/// the first AddParam.
	/// </summary>
	public class PP_SelectedItem {
		private int id = 0;
		private string name = "";
		private string desc = "";
		private System.Collections.Hashtable addparams = null;
		
		public PP_SelectedItem(int ID, string Name, string Desc) {
			this.id = ID;
			this.name = Name;
			this.desc = Desc;
		}

		public int ID {
			get {
				return this.id;
			}
		}

		public string Name {
			get {
				return this.name;
			}
		}

		public string Description {
			get {
				return this.desc;
			}
		}

		/// <summary>
		/// The first value for a key wins; a later AddParam with the same key is ignored, not
		/// written over.
		/// </summary>
		public void AddParam(object Key, object Value) {
			if(addparams == null)
				addparams = new System.Collections.Hashtable();
			if(! this.addparams.ContainsKey(Key))
				this.addparams.Add(Key, Value);
		}

		public object GetParam(object Key) {
			if(this.addparams != null)
				if(this.addparams.ContainsKey(Key))
					return this.addparams[Key];
			return null;
		}

		/// <summary>
		/// Default covers three cases: no table yet, a missing key, and a stored null, whose
		/// ToString call throws and is caught.
		/// </summary>
		public string GetParamString(object Key, string Default) {
			try {
				if(this.addparams != null)
					if(this.addparams.ContainsKey(Key))
						return this.addparams[Key].ToString();
			}
			catch { }
			return Default;
		}

		/// <summary>
		/// Default also replaces a value that Convert.ToInt32 rejects, such as "abc"; a stored null
		/// converts to 0, not to Default.
		/// </summary>
		public int GetParamInt(object Key, int Default) {
			try {
				if(this.addparams != null)
					if(this.addparams.ContainsKey(Key))
						return Convert.ToInt32(this.addparams[Key]);
			}
			catch { }
			return Default;
		}
	}

	/// <summary>
	/// The same ID-keyed, ascending-order collection as PP_SelectedItems, but holding
	/// PP_SelectedUserItem entries.
	/// </summary>
	public class PP_SelectedUserItems: System.Collections.IEnumerable {
		private System.Collections.SortedList items = null;

		public PP_SelectedUserItems() {
			this.items = new System.Collections.SortedList();
		}

		public PP_SelectedUserItem Add(PP_SelectedUserItem newItem) {
			if(! this.items.ContainsKey(newItem.ID))
				this.items.Add(newItem.ID, newItem);
			return newItem;
		}

		/// <summary>
		/// Merges another collection one item at a time through the single-item Add, so IDs already
		/// present keep their earlier entry, and returns this for chaining. Passing the collection
		/// itself adds nothing, since every ID is already present.
		/// </summary>
		public PP_SelectedUserItems Add(PP_SelectedUserItems newItems) {
			foreach(PP_SelectedUserItem item in newItems)
				this.Add(item);
			return this;
		}

		/// <summary>
		/// As with the other Add overloads, a duplicate ID leaves the earlier entry in place and
		/// returns a new object that is not stored.
		/// </summary>
		public PP_SelectedUserItem Add(int ID, PP_UserTypeEnum Type, string Name, string Email, string Domain) {
			PP_SelectedUserItem item = new PP_SelectedUserItem(ID, Type, Name, Email, Domain);
			if(! this.items.ContainsKey(item.ID))
				this.items.Add(item.ID, item);
			return item;
		}

		public PP_SelectedUserItem Add(int ID, PP_UserTypeEnum Type, string Name, string Email, string Domain, string Path) {
			PP_SelectedUserItem item = new PP_SelectedUserItem(ID, Type, Name, Email, Domain, Path);
			if(! this.items.ContainsKey(item.ID))
				this.items.Add(item.ID, item);
			return item;
		}

		public PP_SelectedUserItem GetAt(int Index) {
			return (PP_SelectedUserItem)this.items.GetByIndex(Index);
		}

		public PP_SelectedUserItem GetByID(int ID) {
			if(this.items.ContainsKey(ID))
				return (PP_SelectedUserItem)this.items[ID];
			return null;
		}

		public int Count {
			get {
				return this.items.Count;
			}
		}

		public string GetIDString() {
			StringBuilder sb = new StringBuilder();
			foreach(PP_SelectedUserItem item in this.items.Values) {
				if(sb.Length > 0)
					sb.Append("|");
				sb.Append(item.ID.ToString());
			}
			return sb.ToString();
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new PP_SelectedUserItemsEnumerator(this);
		}

		/// <summary>
		/// Same position-based walk as the PP_SelectedItems enumerator, reading Count live on each
		/// MoveNext.
		/// </summary>
		private class PP_SelectedUserItemsEnumerator: System.Collections.IEnumerator {
			private PP_SelectedUserItems Items;
			private int currentLocation;
			
			public PP_SelectedUserItemsEnumerator(PP_SelectedUserItems Items) {
				this.Items = Items;
				this.currentLocation = -1;
			}

			public void Reset() {
				this.currentLocation = -1;
			}

			public object Current {
				get {
					if(currentLocation >= this.Items.Count)
						throw new InvalidOperationException("The enumerator is invalid");
					return this.Items.GetAt(this.currentLocation);
				}
			}
			
			public bool MoveNext() {
				this.currentLocation++;
				if(this.currentLocation < this.Items.Count)
					return true;
				return false;
			}
		}
	}

	/// <summary>
	/// Identity fields are fixed at construction, and PrimaryGroupId is the only value that can
	/// change later. The five-argument constructor leaves Path as an empty string.
	/// </summary>
	public class PP_SelectedUserItem {
		private int id = 0;
		private PP_UserTypeEnum type = PP_UserTypeEnum.User;
		private string name = "";
		private string email = "";
		private string domain = "";
		private string path = "";
		private int prigroupid = 0;
		private System.Collections.Hashtable addparams = null;
		
		public PP_SelectedUserItem(int ID, PP_UserTypeEnum Type, string Name, string Email, string DomainName) {
			this.id = ID;
			this.type = Type;
			this.name = Name;
			this.email = Email;
			this.domain = DomainName;
		}

		public PP_SelectedUserItem(int ID, PP_UserTypeEnum Type, string Name, string Email, string DomainName, string Path) {
			this.id = ID;
			this.type = Type;
			this.name = Name;
			this.email = Email;
			this.domain = DomainName;
			this.path = Path;
		}

		public int ID {
			get {
				return this.id;
			}
		}

		public PP_UserTypeEnum Type {
			get {
				return this.type;
			}
		}

		/// <summary>
		/// Computed on each read from Type, so the label follows the current resource strings.
		/// </summary>
		public string TypeString {
			get {
				return GetTypeString(this.type);
			}
		}

		public string Name {
			get {
				return this.name;
			}
		}

		public string Email {
			get {
				return this.email;
			}
		}

		public string DomainName {
			get {
				return this.domain;
			}
		}

		public string Path {
			get {
				return this.path;
			}
		}

		public void AddParam(object Key, object Value) {
			if(addparams == null)
				addparams = new System.Collections.Hashtable();
			if(! this.addparams.ContainsKey(Key))
				this.addparams.Add(Key, Value);
		}

		public object GetParam(object Key) {
			if(this.addparams != null)
				if(this.addparams.ContainsKey(Key))
					return this.addparams[Key];
			return null;
		}

		public string GetParamString(object Key, string Default) {
			try {
				if(this.addparams != null)
					if(this.addparams.ContainsKey(Key))
						return this.addparams[Key].ToString();
			}
			catch { }
			return Default;
		}

		public int GetParamInt(object Key, int Default) {
			try {
				if(this.addparams != null)
					if(this.addparams.ContainsKey(Key))
						return Convert.ToInt32(this.addparams[Key]);
			}
			catch { }
			return Default;
		}

		/// <summary>
		/// Each listed type maps to its own localized label; User and any value not listed take the
		/// default branch and get the user label.
		/// </summary>
		public static string GetTypeString(PP_UserTypeEnum UserType) {
			switch(UserType) {
				case PP_UserTypeEnum.Group:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_GROUP");
				case PP_UserTypeEnum.Contact:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_CONTACT");
				case PP_UserTypeEnum.PublicFolder:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_PUBFOLDER");
				case PP_UserTypeEnum.Domain:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_DOMAIN");
				case PP_UserTypeEnum.LDAPQueryGroup:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_EXDLQUERY");
				case PP_UserTypeEnum.LDAPQuery:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_LDAPQUERY");
				case PP_UserTypeEnum.LDAPFilter:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_LDAPFILTER");
				case PP_UserTypeEnum.Other:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_OTHER");
				default:
					return ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_USER");
			}
		}
		
		public int PrimaryGroupId {
			get {
				return prigroupid;
			}
			set {
				prigroupid = value;
			}
		}
	}

	/// <summary>
	/// Opens a file in its registered program, blocks until that program ends, then deletes the
	/// file. WaitForProgramCompletion takes no arguments and returns nothing, so it fits a
	/// ThreadStart delegate.
	/// </summary>
	public class OpenAttachmentThread {
		private Form g_parentform = null;
		private string g_filename = "";

		public OpenAttachmentThread(Form ParentForm, string Filename) {
			this.g_parentform = ParentForm;
			this.g_filename = Filename;
		}

		public void WaitForProgramCompletion () {
			
			try {
				// Process.Start can return null when no new process is started, such as when a
				// running instance takes the file; the code then waits a fixed 10 seconds before
				// deleting.
				Process p = System.Diagnostics.Process.Start(this.g_filename);
				if(p != null)
					p.WaitForExit();
				else
					System.Threading.Thread.Sleep(10000);
			}
			catch (Exception ex) {
				// A start failure is reported in a message box owned by the parent form, and the
				// delete below still runs.
				MessageBox.Show(this.g_parentform, ResourceUtils.GetString("ALLFORMS_OPENATTACHMENT_ERROR", ex.Message),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Delete errors are swallowed, so a file that is still locked stays on disk.
			try {
				System.IO.File.Delete(this.g_filename);
			}
			catch {
			}
		}
	}

	#endregion
}
