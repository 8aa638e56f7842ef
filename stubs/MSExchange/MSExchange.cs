// Stand-in for MSExchange, the Exchange rule component (Rule.dll) that reads and writes the
// server-side rules of a mailbox folder. No Exchange server is reachable here: each folder's
// rules are kept in memory for the life of the process; Update stores the edited list.
namespace MSExchange
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	#region Enums
	public enum CdoPropTags
	{
		CdoPR_TRANSPORT_MESSAGE_HEADERS = 0x007D001E
	}

	[Flags]
	public enum FUZZYLEVEL
	{
		FL_SUBSTRING = 0x00000001,
		FL_IGNORECASE = 0x00010000
	}

	public enum ACTION_TYPE
	{
		ACTION_MOVE = 1
	}
	#endregion

	#region Conditions and actions
	public interface ContentCondition
	{
		CdoPropTags PropertyType { get; set; }
		int Operator { get; set; }
		object Value { get; set; }
	}

	public class ContentConditionClass : ContentCondition
	{
		public virtual CdoPropTags PropertyType { get; set; }
		public virtual int Operator { get; set; }
		public virtual object Value { get; set; }
	}

	public interface Action
	{
		ACTION_TYPE ActionType { get; set; }
		object Arg { get; set; }
	}

	public class ActionClass : Action
	{
		public virtual ACTION_TYPE ActionType { get; set; }
		public virtual object Arg { get; set; }
	}

	/// <summary>
	/// An ordered list whose items are numbered from 1, as the collections of the rule component.
	/// </summary>
	public class Actions : IEnumerable
	{
		protected ArrayList g_list = new ArrayList();

		public void Add(object Index, object Item)
		{
			if (Index == null || Index == Type.Missing)
				g_list.Add(Item);
			else
				g_list.Insert(Convert.ToInt32(Index) - 1, Item);
		}

		public void Delete(object Index)
		{
			g_list.RemoveAt(Convert.ToInt32(Index) - 1);
		}

		public IEnumerator GetEnumerator()
		{
			return ((ArrayList)g_list.Clone()).GetEnumerator();
		}
	}
	#endregion

	#region Rules
	public interface Rule
	{
		string Name { get; set; }
		object Condition { get; set; }
		Actions Actions { get; }
		int index { get; }
	}

	public class RuleClass : Rule
	{
		private Actions g_actions = new Actions();
		internal RulesClass g_owner = null;

		public virtual string Name { get; set; } = "";
		public virtual object Condition { get; set; }
		public virtual Actions Actions { get { return g_actions; } }

		/// <summary>
		/// Position of the rule in the folder's rules, from 1; 0 when in none.
		/// </summary>
		public virtual int index
		{
			get { return g_owner == null ? 0 : g_owner.IndexOf(this) + 1; }
		}
	}

	public interface Rules : IEnumerable
	{
		object Folder { get; set; }
		void Add(object Index, object Rule);
		void Delete(object Index);
		void Update();
	}

	public class RulesClass : Actions, Rules
	{
		// Saved rules of each folder, by folder.
		private static Hashtable g_folderRules = new Hashtable();
		private object g_folder = null;

		/// <summary>
		/// Setting the folder loads its saved rules.
		/// </summary>
		public virtual object Folder
		{
			get { return g_folder; }
			set
			{
				g_folder = value;
				lock (g_folderRules)
					g_list = g_folderRules.ContainsKey(value) ? (ArrayList)((ArrayList)g_folderRules[value]).Clone() : new ArrayList();
				foreach (RuleClass rule in g_list)
					rule.g_owner = this;
			}
		}

		public new virtual void Add(object Index, object Rule)
		{
			base.Add(Index, Rule);
			((RuleClass)Rule).g_owner = this;
		}

		public virtual void Update()
		{
			if (g_folder == null)
				throw new COMException("No folder is set for the rules.", unchecked((int)0x80040108));
			lock (g_folderRules)
				g_folderRules[g_folder] = g_list.Clone();
		}

		internal int IndexOf(RuleClass Rule)
		{
			return g_list.IndexOf(Rule);
		}
	}
	#endregion
}
