/*
 * Describes an attachment-mapping component to the administration host. It supplies fixed identity
 * strings and a GUID, icons loaded from embedded bitmaps, a taskpad, wizard and property pages,
 * and the two CodeBase tables the component stores its data in. The constructor records the
 * license state and the minimum dialog sizes for the computer it is built for. The taskpad and the
 * component icon are created on first request and then reused, and DisposeEx releases the taskpad.
 * CreateTableStructure creates a table only when opening it fails, so existing tables are left
 * untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : QuariTo.PolicyPatrol.Email.Administration.Components.BaseComponentDescriptor
	{

		private PP_Computer g_computer;
		private string g_name = "PPE_AttachMaps";
		private string g_filename = "PPE_ATTACHMAPS.DLL";
		private string g_version = "5.1.33.29899";
		private string g_copyright = "Copyright © 2003-2018 Contoso Labs, Inc. ";
		private string g_type = "MAP FOR PPE_ATTACH";
		private string g_desc = "Maps file extensions to a kind of attachment. Can be used to restrict the kind of Attachments allowed by a rule.";
		private Guid g_guid = new System.Guid("{0C75D4D0-A41C-41EB-9E6B-822071D584D1}");
		private bool g_createfolder = false;
		private bool g_licenseisvalid = false;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private ucBaseTasklist g_tasklist = null;
		private Size g_wizardsize;
		private Size g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on. The
		/// types are kept in the component's own folder, where its taskpad lists them.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// Overrides the field's false default, so CreateDefaultFolder reports true for every
			// instance built here.
			g_createfolder = true;
			// The license state is read once here, and LicenseIsValid keeps returning this
			// snapshot even if the computer's license changes later.
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(420, 440);
			g_propertysize = new Size(420, 440);
		}


		public override Guid GUID
		{
			get
			{
				return g_guid;
			}
		}

		public override string Filename
		{
			get
			{
				return g_filename;
			}
		}

		public override string Name
		{
			get
			{
				return g_name;
			}
		}

		public override string Copyright
		{
			get
			{
				return g_copyright;
			}
		}

		public override string Version
		{
			get
			{
				return g_version;
			}
		}

		public override string Description
		{
			get
			{
				return g_desc;
			}
		}

		public override string Type
		{
			get
			{
				return g_type;
			}
		}

		public override bool LicenseIsValid
		{
			get
			{
				return g_licenseisvalid;
			}
		}

		public override bool CreateDefaultFolder
		{
			get
			{
				return g_createfolder;
			}
		}

		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				// No subfolders are requested, and a new empty array is returned on each call.
				return (new PP_ChildFolder[0]);
			}
		}

		public override Image ComponentIcon
		{
			get
			{
				// The bitmap is loaded from the embedded resource on first use and cached, so
				// later calls return the same Image object.
				if (g_componentimage == null)
					g_componentimage = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Document 1 Check.bmp"));
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, this reads a new Image from the resource stream on every call,
			// whatever Type is passed.
			return System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call's status bar handler reaches the taskpad, and later calls return
			// the cached instance.
			if (g_taskpad == null)
				g_taskpad = new QuariTo.PolicyPatrol.Email.Administration.Components.ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override System.Drawing.Size MinimumWizardSize
		{    
			get 
			{ 
				return g_wizardsize;
			}
			set
			{
				g_wizardsize = value;
			}
		}

		public override System.Drawing.Size MinimumPropertiesSize
		{    
			get 
			{ 
				return g_propertysize;
			}
			set
			{
				g_propertysize = value;
			}
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetFirstWizardStep()
		{
            bool visible;
            // When the registry helper returns true for this component's filename, the wizard
            // starts at ucStep1 and ucStep0 is not shown.
            visible=RegUtils.SkipWelcomStepInWizard(Filename);
            if (visible)
                return new ucStep1();
            else
			    return new ucStep0();
		}

		public override Control[] GetItemPropertyPages(string Type)
		{
			Control[] controls = null;
			// Two pages come back in fixed order, ucStep1 then ucStepModified, and Type does not
			// change the result.
			controls = new Control[2];
			controls[0] = new ucStep1();
			controls[1] = new ucStepModified();
			return controls;
		}

		/// <summary>
		/// Creates the neccessary mapfiles from the component.
		/// </summary>
		/// <param name="cb">A code4 object</param>
		/// <returns>If TRUE all mapfiles
		/// are create correctly. If FALSE a problems occured by creating the them.</returns>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			CodeBase.Data4 data4Structure = new CodeBase.Data4();
			CodeBase.Field4info f4info = new CodeBase.Field4info(ref cb);
			CodeBase.Tag4info t4info = new CodeBase.Tag4info(cb);

			#region tabelle MIME TYPES
			// A nonzero error code after open is taken to mean the table does not exist. The code
			// is cleared before the field and tag definitions are built and the table is created.
			data4Structure.open(ref cb, "PP4_ATTACH_TYPES");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				f4info = new CodeBase.Field4info(ref cb);
				// Each add gives a name, a type letter, a length, a decimal count and a final
				// flag. For example, ATT_TYP_ID is numeric, 10 wide, with no decimals.
				f4info.add("ATT_TYP_ID", 'N', 10, 0, 1);
				f4info.add("EXT", 'C', 20, 0, 1);
				f4info.add("EXT_HASH", 'N', 15, 0, 1);
				f4info.add("DESC", 'W', 200, 0, 0);
				f4info.add("C_DATE", 'C', 15, 0, 1);
				f4info.add("C_USER", 'W', 100, 0, 1);
				f4info.add("LM_DATE", 'C', 15, 0, 1);
				f4info.add("LM_USER", 'W', 100, 0, 1);

				t4info = new CodeBase.Tag4info(cb);
				t4info.add("TAG_PK", "ATT_TYP_ID", "", 0, 0);
				t4info.add("TAG_EXT", "EXT", "", 0, 0);
				data4Structure.create(ref cb, "PP4_ATTACH_TYPES", ref f4info, ref t4info);
				// An invalid handle after create ends the method with false, so the second table
				// is not attempted.
				if (data4Structure.isValid() == 0) return false;
			}
			// The table is closed whether it was opened or just created, before the same Data4
			// object is reused for the next table.
			data4Structure.close();
			#endregion


			#region tabelle MIME TYPE MAPS
			data4Structure.open(ref cb, "PP4_ATTACH_TYPE_MAPS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				f4info=new CodeBase.Field4info(ref cb);
				f4info.add("ATT_MAP_ID", 'N', 10, 0, 1);
				f4info.add("ATT_TYP_ID", 'N', 10, 0, 1);
				f4info.add("MAP", 'C', 50, 0, 0);

				t4info = new CodeBase.Tag4info(cb);
				t4info.add("TAG_PK", "ATT_TYP_ID", "", 0, 0);
				data4Structure.create(ref cb, "PP4_ATTACH_TYPE_MAPS", ref f4info, ref t4info);
				if (data4Structure.isValid() == 0) return false;
			}
			data4Structure.close();
			#endregion
			// Reached only when both tables either already existed or were created.
			return true;
		}



	

		public override bool HasParentComponent(out string ComponentName)
		{
			// Always names PPE_OPTIONS.DLL as the parent component.
			ComponentName="PPE_OPTIONS.DLL";
			return true;
		}

	
		public override void DisposeEx()
		{
			// Setting the field to null after Dispose lets GetDefaultTaskpad build a new taskpad
			// instead of returning a disposed one.
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;

			if (g_tasklist != null) g_tasklist.Dispose();
			g_tasklist = null;
		}


	}
}
