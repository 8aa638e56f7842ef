// Stand-in for SEOLib, the event binding database of the IIS SMTP service (Server Extension
// Objects). No SMTP service runs here: the source types, their sources (one per virtual server)
// and the sink bindings live in memory for the life of the process, and are created when first
// asked for, as if the service were installed with no sinks bound yet.
namespace SEOLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	#region Event utilities
	public interface IEventUtil
	{
		string GetIndexedGUID(string strGuid, int lValue);
	}

	[ComImport, Guid("A1E041D6-CD73-11D0-A4E2-00AA00C10B52"), CoClass(typeof(CEventUtilClass))]
	public interface CEventUtil : IEventUtil
	{
	}

	public class CEventUtilClass : CEventUtil
	{
		/// <summary>
		/// The GUID of the instance lValue of a family: the index is added to the first field of
		/// the base GUID, so instance 1 of the SMTP virtual servers gets its own source GUID.
		/// </summary>
		public virtual string GetIndexedGUID(string strGuid, int lValue)
		{
			byte[] bytes = new Guid(strGuid).ToByteArray();
			BitConverter.GetBytes(BitConverter.ToInt32(bytes, 0) + lValue).CopyTo(bytes, 0);
			return new Guid(bytes).ToString("B").ToUpper();
		}
	}
	#endregion

	#region Event manager, source types and sources
	public interface IEventManager
	{
		IEventSourceTypes SourceTypes { get; }
	}

	public interface CEventManager : IEventManager
	{
	}

	public class CEventManagerClass : CEventManager
	{
		private static IEventSourceTypes g_sourceTypes = new EventSourceTypes();

		public virtual IEventSourceTypes SourceTypes
		{
			get { return g_sourceTypes; }
		}
	}

	public interface IEventSourceTypes
	{
		IEventSourceType Item(ref object pvarDesired);
	}

	public interface IEventSourceType
	{
		IEventSources Sources { get; }
	}

	public interface IEventSources
	{
		IEventSource Item(ref object pvarDesired);
	}

	public interface IEventSource
	{
		IEventBindingManager GetBindingManager();
	}

	/// <summary>
	/// Entries keyed by GUID (in any case or brace style); an entry is made when first asked for.
	/// </summary>
	internal class GuidTable
	{
		private Hashtable g_entries = new Hashtable();

		public object Get(object Key, Type EntryType)
		{
			string guid = new Guid(Key.ToString()).ToString();
			lock (g_entries)
			{
				if (g_entries.ContainsKey(guid) == false)
					g_entries[guid] = Activator.CreateInstance(EntryType, true);
				return g_entries[guid];
			}
		}
	}

	internal class EventSourceTypes : IEventSourceTypes
	{
		private GuidTable g_table = new GuidTable();

		public IEventSourceType Item(ref object pvarDesired)
		{
			return (IEventSourceType)g_table.Get(pvarDesired, typeof(EventSourceType));
		}
	}

	internal class EventSourceType : IEventSourceType, IEventSources
	{
		private GuidTable g_table = new GuidTable();

		public IEventSources Sources
		{
			get { return this; }
		}

		public IEventSource Item(ref object pvarDesired)
		{
			return (IEventSource)g_table.Get(pvarDesired, typeof(EventSource));
		}
	}

	internal class EventSource : IEventSource, IEventBindingManager
	{
		private GuidTable g_table = new GuidTable();

		public IEventBindingManager GetBindingManager()
		{
			return this;
		}

		public IEventBindings get_Bindings(string strEventType)
		{
			return (IEventBindings)g_table.Get(strEventType, typeof(EventBindings));
		}
	}
	#endregion

	#region Bindings
	public interface IEventBindingManager
	{
		IEventBindings get_Bindings(string strEventType);
	}

	public interface IEventBindings : IEnumerable
	{
		IEventBinding Add(string strBinding);
	}

	public interface IEventBinding
	{
		string DisplayName { get; }
		string SinkClass { get; }
		bool Enabled { get; }
		IEventPropertyBag SourceProperties { get; }
		IEventPropertyBag SinkProperties { get; }
		void let_DisplayName(string pstrDisplayName);
		void let_SinkClass(string pstrSinkClass);
		void let_Enabled(bool pbEnabled);
		void Save();
	}

	public interface IEventPropertyBag
	{
		void Add(string strName, ref object pvarProperty);
	}

	/// <summary>
	/// The bindings of one event type. A binding added is listed only once saved, as in the
	/// binding database.
	/// </summary>
	internal class EventBindings : IEventBindings
	{
		private ArrayList g_saved = new ArrayList();

		public IEventBinding Add(string strBinding)
		{
			return new EventBinding(this, strBinding.Length > 0 ? strBinding : Guid.NewGuid().ToString("B").ToUpper());
		}

		internal void Save(EventBinding Binding)
		{
			lock (g_saved)
				if (g_saved.Contains(Binding) == false)
					g_saved.Add(Binding);
		}

		public IEnumerator GetEnumerator()
		{
			lock (g_saved)
				return ((ArrayList)g_saved.Clone()).GetEnumerator();
		}
	}

	internal class EventBinding : IEventBinding
	{
		private EventBindings g_owner;
		private string g_id;
		private string g_displayName = "";
		private string g_sinkClass = "";
		private bool g_enabled = false;
		private EventPropertyBag g_sourceProperties = new EventPropertyBag();
		private EventPropertyBag g_sinkProperties = new EventPropertyBag();

		internal EventBinding(EventBindings Owner, string ID)
		{
			g_owner = Owner;
			g_id = ID;
		}

		public string DisplayName { get { return g_displayName; } }
		public string SinkClass { get { return g_sinkClass; } }
		public bool Enabled { get { return g_enabled; } }
		public IEventPropertyBag SourceProperties { get { return g_sourceProperties; } }
		public IEventPropertyBag SinkProperties { get { return g_sinkProperties; } }

		public void let_DisplayName(string pstrDisplayName) { g_displayName = pstrDisplayName; }
		public void let_SinkClass(string pstrSinkClass) { g_sinkClass = pstrSinkClass; }
		public void let_Enabled(bool pbEnabled) { g_enabled = pbEnabled; }

		public void Save()
		{
			g_owner.Save(this);
		}
	}

	internal class EventPropertyBag : IEventPropertyBag
	{
		private Hashtable g_properties = new Hashtable();

		public void Add(string strName, ref object pvarProperty)
		{
			g_properties[strName] = pvarProperty;
		}
	}
	#endregion
}
