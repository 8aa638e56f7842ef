/*
 * Holds one monitoring-cache history entry as a serializable value and turns its stored fields
 * into display values and sort keys. The constructor stores the raw fields, leaves the IP cache
 * empty and gives each message its own guid. The read-only properties normalize sender and
 * recipients, decode the subject, and map the from/to action codes to a localized description.
 * IPAddress is read lazily from the stored xml. GetSortIdentifier combines a field value, the date
 * and the guid into one string key, and caches one key per sort type and direction; ascending keys
 * pass their text through ReverseSortString so that the order inverts.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
    [Serializable]
	public struct PPE_MonitoringCacheHistoryMessage
    {
        private int recno;
		private DateTime date;
		private string sender;
		private string recipients;
		private string subject;
		private int sizekb;
        private int fromact;
        private string fromactdata1;
        private string fromactdata2;
        private int toact;
        private string toactdata1;
        private string toactdata2;
		private string xml;
        private string ipaddress;
        /// <summary>
        /// Cache of built sort identifiers, keyed by the sort type name followed by the direction
        /// name. A Hashtable is a reference type, so every copy of this struct shares one table.
        /// </summary>
        private Hashtable sortidlist;
        /// <summary>
        /// Random per-message guid appended to every sort identifier, so two messages with equal
        /// field values and dates still get distinct keys.
        /// </summary>
        private string sortguid;
        
        public PPE_MonitoringCacheHistoryMessage(int recno, DateTime date, string sender, string recipients, string subject, int sizekb, int fromact, string fromactdata1, string fromactdata2, int toact, string toactdata1, string toactdata2, string xml)
        {
            this.recno = recno;
			this.date = date;
			this.sender = sender;
			this.recipients = recipients;
			// The subject is trimmed once here, and a null subject throws at this point.
			this.subject = subject.Trim();
			this.sizekb = sizekb;
            this.fromact = fromact;
            this.fromactdata1 = fromactdata1;
            this.fromactdata2 = fromactdata2;
            this.toact = toact;
            this.toactdata1 = toactdata1;
            this.toactdata2 = toactdata2;
            this.xml = xml;
            // Null marks the IP as not yet read; IPAddress replaces it on first access.
            this.ipaddress = null;
            this.sortidlist = new Hashtable();
            this.sortguid = Guid.NewGuid().ToString();
		}

        public DateTime Date
        {
            get
            {
                return date;
            }
        }
        public string DateStr
        {
            get
            {
                // "g" is the current culture's short date plus short time pattern.
                return date.ToString("g");
            }
        }
		public string Sender
		{
			get
			{
				// The value is lower-cased and trimmed on every read, while the stored field keeps
				// its original text.
				return sender.ToLower().Trim();
			}
		}
		public string Recipients
		{
			get
			{
				return recipients.ToLower().Trim();
			}
		}
		public string Subject
		{
			get
			{
				return DecodeMsgSubjectBase64(subject);
			}
		}
		public int SizeKB
		{
			get
			{
				return sizekb;
			}
		}

        public string IPAddress
        {
            get
            {
                if (ipaddress == null)
                {
                    // Set to empty before parsing, so any failure below leaves an empty string:
                    // null or malformed xml, or a root element with no ip attribute. The parse is
                    // then not retried on this instance.
                    ipaddress = "";
                    try
                    {
                        if (xml.Length > 0)
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(xml);
                            ipaddress = doc.DocumentElement.Attributes["ip"].Value;
                            doc = null;
                        }
                    }
                    catch
                    {
                    }
                }
                return ipaddress;
            }
        }

        public string ActionDescription
        {
            get
            {
                // The from action picks the branch and the to action refines it. Example: fromact
                // Saved with toact Folder gives the moved-from-folder text, filled with
                // fromactdata1 and toactdata1. Redirect and JunkFolder are described only when the
                // from action is neither Saved nor Delivered.
                switch ((PPE_ActionFromEnum)fromact)
                {
                    case PPE_ActionFromEnum.Saved:
                        switch ((PPE_ActionToEnum)toact)
                        {
                            case PPE_ActionToEnum.None:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_ACCEPTEDFROMFOLDER", fromactdata1);
                            case PPE_ActionToEnum.Folder:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDFROMFOLDER", fromactdata1, toactdata1);
                            case PPE_ActionToEnum.Delete:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELETEDFROMFOLDER", fromactdata1);
                        }
                        // A Saved message with any other to action falls through to the empty
                        // result.
                        break;
                    case PPE_ActionFromEnum.Delivered:
                        return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDFROMCR");
                    default:
                        switch ((PPE_ActionToEnum)toact)
                        {
                            case PPE_ActionToEnum.None:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
                            case PPE_ActionToEnum.Folder:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", toactdata1);
                            case PPE_ActionToEnum.Redirect:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", toactdata1);
                            case PPE_ActionToEnum.Delete:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED");
                            case PPE_ActionToEnum.JunkFolder:
                                return ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDTOJUNKFOLDER");
                        }
                        break;
                }
                // Empty when no from/to combination matched.
                return "";
            }
        }

        public string XmlContent
        {
            get
            {
                return xml;
            }
        }

        /// <summary>
        /// Builds a string key for ordering this message under the given sort: the field part comes
        /// first, then the date part, then the guid. The first call for each type and direction
        /// builds the key and caches it. Any exception is logged and gives an empty string, which
        /// is not cached.
        /// </summary>
        public string GetSortIdentifier(PPE_MonitoringCacheSortTypeEnum SortType, PPE_MonitoringCacheSortDirectionEnum SortDirection)
        {
            try
            {
                if (sortidlist.ContainsKey(SortType.ToString() + SortDirection.ToString()))
                    return sortidlist[SortType.ToString() + SortDirection.ToString()].ToString();

                StringBuilder sb = new StringBuilder();
                // For the date part, descending uses the raw ticks and ascending uses
                // long.MaxValue minus the ticks, so later dates give smaller numbers. Example:
                // ticks of 638000000000000000 give 8585372036854775807.
                if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Descending)
                {
                    sb.Append(Date.Ticks);
                }
                else
                {
                    sb.Append((long.MaxValue - Date.Ticks));
                }
                sb.Append(sortguid);

                // The field value goes in front of the date part, so it decides the order and the
                // date and guid only break ties. Sort types not listed here keep just the date and
                // guid parts.
                switch (SortType)
                {
                    case PPE_MonitoringCacheSortTypeEnum.IPAddress:
                        if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Descending)
                        {
                            // A message with no IP uses a fixed run of zeros in place of the
                            // address.
                            if (IPAddress.Length == 0)
                                sb.Insert(0, "0000000000000000");
                            else
                                sb.Insert(0, IPAddress);
                        }
                        else
                        {
                            if (IPAddress.Length == 0)
                                sb.Insert(0, ReverseSortString("0000000000000000"));
                            else
                                sb.Insert(0, ReverseSortString(IPAddress));
                        }
                        break;
                    case PPE_MonitoringCacheSortTypeEnum.Sender:
                        if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Descending)
                        {
                            sb.Insert(0, Sender);
                        }
                        else
                        {
                            sb.Insert(0, ReverseSortString(sender));
                        }
                        break;
                    case PPE_MonitoringCacheSortTypeEnum.Recipient:
                        if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Descending)
                        {
                            // Uses the stored recipients as given, without the lower-casing that
                            // the Recipients property applies.
                            sb.Insert(0, recipients);
                        }
                        else
                        {
                            sb.Insert(0, ReverseSortString(recipients));
                        }
                        break;
                    case PPE_MonitoringCacheSortTypeEnum.Subject:
                        if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Descending)
                        {
                            // Uses the stored subject field, so an encoded subject keeps its {B64
                            // form in the key.
                            sb.Insert(0, subject);
                        }
                        else
                        {
                            sb.Insert(0, ReverseSortString(subject));
                        }
                        break;
                    case PPE_MonitoringCacheSortTypeEnum.Action:
                        if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Descending)
                        {
                            sb.Insert(0, ActionDescription);
                        }
                        else
                        {
                            sb.Insert(0, ReverseSortString(ActionDescription));
                        }
                        break;
                }
                string result = sb.ToString();
                sortidlist.Add(SortType.ToString() + SortDirection.ToString(), result);
                return result;
            }
            catch(Exception ex)
            {
                // The exception is logged and swallowed, and the method then returns an empty key.
                MonitoringLogUtils.LogToFile(ex);
            }
            return "";
        }

        /// <summary>
        /// Encodes text so that its string order is inverted. Each character, after lower-casing
        /// and trimming, becomes the decimal value of 0xFFFF minus its code. Example: "a" (97)
        /// becomes "65438" and "b" becomes "65437", so "b" now sorts before "a".
        /// </summary>
        private string ReverseSortString(string input)
        {
            StringBuilder rtn = new StringBuilder();
            // A char's ToString is a one-character string, so maxlength is 1 and the zero padding
            // below never runs. Characters with codes up to 55535 still yield five digits each.
            int maxlength = ((char)0xFFFF).ToString().Length;
            input = input.ToLower().Trim();
            
            for (int inputix = 0; inputix < input.Length; inputix++)
            {
                string s = System.Convert.ToString(0xFFFF - input[inputix]);
                if (s.Length < maxlength)
                {
                    for (int i = s.Length; i < maxlength; i++)
                    {
                        rtn.Append("0");
                    }
                }
                rtn.Append(s);
            }
            return rtn.ToString();
        }

        /// <summary>
        /// A subject stored as "{B64" followed by Base64 is decoded as UTF-16 little-endian text.
        /// Any other subject is returned unchanged, and malformed Base64 throws.
        /// </summary>
        private string DecodeMsgSubjectBase64(string Input)
        {
            // Decode BASE64 encoded message subject
            if (Input.StartsWith("{B64"))
                return System.Text.Encoding.Unicode.GetString(System.Convert.FromBase64String(Input.Substring(4)));
            else
                return Input;
        }
	}
}
