using System;
using System.Drawing;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the greylisting component to the console: its identity, icon and taskpad.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		/// <summary>
		/// Filled from the computer passed to the constructor; the console reads it only through
		/// the overridden members below.
		/// </summary>
		private PP_Computer g_computer;
		private Guid g_guid = new Guid("{5E0B7C41-93A2-4F6D-B8E1-2C4A9D7F3B15}");
		private bool g_licenseisvalid;
		private Image g_componentimage;
		private ucBaseTaskpad g_taskpad;

		#region constructor / destructor
		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// The licence state is read once here, so a later change on the computer shows only in
			// a new descriptor.
			g_licenseisvalid = Computer.HasValidLicense;
		}

		public override void DisposeEx()
		{
			// Nulled after disposing so that a later GetDefaultTaskpad builds a fresh taskpad
			// instead of handing back a disposed one.
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
		}
		#endregion

		#region Public properties
		public override Guid GUID { get { return g_guid; } }
		public override string Filename { get { return "PPE_GREYLIST.DLL"; } }
		public override string Name { get { return "Greylisting"; } }
		public override string Description { get { return "Greylisting of the Policy Patrol Email Server Version 5.0: mail of unknown senders is held back at first"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }

		public override Image ComponentIcon
		{
			get
			{
				// Loaded on first use and cached; the resource name must match the embedded
				// bitmap's full manifest name exactly.
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Greylist.bmp"));
				return g_componentimage;
			}
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// One taskpad per descriptor: only the status bar handler from the first call is used.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}
		#endregion
	}
}
