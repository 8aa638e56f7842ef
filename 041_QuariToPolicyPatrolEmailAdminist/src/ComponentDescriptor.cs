using System;
using System.Drawing;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the stationery component to the console: its identity, icon and taskpad.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		/// <summary>
		/// Returned by GUID, so it must stay the same for this component.
		/// </summary>
		private Guid g_guid = new Guid("{9C72EF12-3EB9-4658-8DC5-4FB432E46ED3}");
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
			// Read once here, so a later change of the computer's licence is not reflected in
			// LicenseIsValid.
			g_licenseisvalid = Computer.HasValidLicense;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			ComponentName = "PPE_OPTIONS.DLL";
			return true;
		}

		public override void DisposeEx()
		{
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
		}
		#endregion

		#region Public properties
		public override Guid GUID { get { return g_guid; } }
		public override string Filename { get { return "PPE_STATIONARY.DLL"; } }
		public override string Name { get { return "Stationery"; } }
		public override string Description { get { return "HTML stationery templates of the Policy Patrol Email Server Version 5.0"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }

		public override Image ComponentIcon
		{
			get
			{
				// Loaded on first use and cached. The resource name must match the embedded file's
				// namespace and folder, or the stream is null and the load fails.
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Stationery16.bmp"));
				return g_componentimage;
			}
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Created on the first call and reused, so later calls ignore their handler and
			// component. DisposeEx clears it, and the next call then builds a new one.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}
		#endregion
	}
}
