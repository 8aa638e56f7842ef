/*
 * Carries which permission changed and its new boolean setting to handlers of a permission change
 * event; both values are fixed at construction and read-only.
 */
using System;

namespace QuariTo.PolicyPatrol.UI
{
	public delegate void PermissonsChangeHandler(object sender, PermissonsChangeEventArgs e);

	public class PermissonsChangeEventArgs : EventArgs
	{
		private readonly string permission;
		private readonly bool    value;

		public PermissonsChangeEventArgs(string Permission, bool Value)
		{
			permission = Permission;
			value      = Value;
		}

		public string Permission
		{
			get
			{
				return permission;
			}
		}

		public bool Value
		{
			get
			{
				return value;
			}
		}
	}
}
