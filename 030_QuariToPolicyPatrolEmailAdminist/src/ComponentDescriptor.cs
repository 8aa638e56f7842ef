/*
 * Describes the language component to the administration host: fixed identity strings, an icon,
 * dialog sizes, and factories for the wizard steps, property pages and taskpad that edit its
 * items. The constructor reads the license flag from the computer it is loaded on.
 * CreateTableStructure builds two tables that the wizard later writes to: a header table keyed by
 * LANG_ID, and an element table whose rows carry the same LANG_ID. The taskpad and the icon are
 * built on first use and cached per descriptor, and DisposeEx releases the taskpad.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xceed.Grid;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : QuariTo.PolicyPatrol.Email.Administration.Components.BaseComponentDescriptor 
	{
		private PP_Computer g_computer;
		private string g_name;
		private string g_filename;
		private string g_version;
		private string g_copyright;
		private string g_type;
		private string g_desc;
		private Guid g_guid;
		private bool g_createfolder;
		private bool g_licenseisvalid;
		private Image g_componentimage;
		/// <summary>
		/// Built by the first GetDefaultTaskpad call and cleared by DisposeEx.
		/// </summary>
		private ucBaseTaskpad g_taskpad;
		/// <summary>
		/// Both minimum sizes start at 600x420 and can be replaced through the setters below.
		/// </summary>
		private Size g_wizardsize;
		private Size g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Languages";
			g_filename = "PPE_LANGUAGES.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "Language";
			g_desc = "Character sets that identify the language of a message in the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{5B7E3A19-2C64-4F0D-8A91-E46D0C2F7B58}");
			g_createfolder = true;
			// The license state is read once here, so LicenseIsValid does not follow later changes
			// on the computer.
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(600, 420);
			g_propertysize = new Size(600, 420);
		}


		public override bool ShowComponentIcon()
		{
			return true;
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
				// An empty array means no default subfolders are requested under the component's
				// folder.
				return new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ChildFolder[0];
			}
		}
		public override Image ComponentIcon
		{ 
			get
			{
				// The embedded bitmap is decoded on the first access and the same Image is
				// returned afterwards.
				if (g_componentimage == null)
				{
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Language16.bmp"));
				}
				return g_componentimage;
			}
		}
		public override Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, nothing is cached: each call decodes a new Image from the
			// folder bitmap, whatever Type is passed.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the handler passed on the first call is wired into the cached taskpad, and
			// Component is not used.
			if (g_taskpad == null)
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}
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

		public override BaseUCWizard GetFirstWizardStep()
		{
			// The wizard starts at ucStep1 when RegUtils says the welcome step is skipped for
			// PPE_LANGUAGES.DLL, and at ucStep0 otherwise.
			if (RegUtils.SkipWelcomStepInWizard(this.Filename) == true)
			{
				return new ucStep1();
			}
			else
			{
				return new ucStep0();
			}
		}

		public override Control[] GetItemPropertyPages(String Type) 
		{
			Control[] controlPages = null;
			// Property pages reuse the wizard steps in this order, and each call builds new
			// controls.
			controlPages = new Control[3];
			controlPages[0] = new ucStep1();
			controlPages[1] = new ucStep2();
			controlPages[2] = new ucStepModified();
			return controlPages;
		}

		public override Control GetItemPropertyPage(String Name) 
		{
			// No single named property page is offered, whatever Name is given.
			return null;
		}

		//create all the tables in the database here...
		public override bool CreateTableStructure(Code4 cb)
		{
			//-------------------------------------------------------------------------------------
			//languages table...
			//-------------------------------------------------------------------------------------
			Data4 FILTERSDataTable = new Data4();
			Field4info cbDataTableInfo = new Field4info(ref cb);
			Tag4info cbDataTag = new Tag4info(cb);
			// Opening doubles as the existence test. A nonzero errorCode means the table could not
			// be opened, so it is created. A table that opens is kept as it is, with no change to
			// its structure.
			FILTERSDataTable.open(ref cb, "PP4_LANGUAGES");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				// C_DATE and LM_DATE receive 14-character yyyyMMddHHmmss stamps from ucStep2,
				// which fit the 15-wide field together with the appended null.
				cbDataTableInfo.add("LANG_ID", 'N', 10, 0, 1);
				cbDataTableInfo.add("NAME", 'W', 200, 0, 1);
				cbDataTableInfo.add("DESC", 'W', 400, 0, 1);
				cbDataTableInfo.add("TYPE", 'N', 1, 0, 1);
				cbDataTableInfo.add("AS_SEL", 'N', 1, 0, 1);
				cbDataTableInfo.add("FOLDER_ID", 'N', 10, 0, 1);
				cbDataTableInfo.add("C_DATE", 'C', 15, 0, 1);
				cbDataTableInfo.add("C_USER", 'W', 100, 0, 1);
				cbDataTableInfo.add("LM_DATE", 'C', 15, 0, 1);
				cbDataTableInfo.add("LM_USER", 'W', 100, 0, 1);

				cbDataTag = new Tag4info(cb);
				// There are four indexes, on LANG_ID, TYPE, AS_SEL and FOLDER_ID. TAG_PK takes
				// different options from the other three.
				cbDataTag.add("TAG_PK", "LANG_ID", "", 0x14, 0);
				cbDataTag.add("TAG_TYPE", "TYPE", "", 0x00, 0);
				cbDataTag.add("TAG_SEL", "AS_SEL", "", 0x00, 0);
				cbDataTag.add("TAG_FOLDER", "FOLDER_ID", "", 0x00, 0);
								
				FILTERSDataTable.create(ref cb,"PP4_LANGUAGES",ref cbDataTableInfo, ref cbDataTag);
				// A failed create returns false at once, and the element table is then not
				// attempted.
				if ( FILTERSDataTable.isValid() == 0 )
				{
					return false;
				}
			}
			FILTERSDataTable.close();

			//-------------------------------------------------------------------------------------
			//language elements table
			//-------------------------------------------------------------------------------------
			FILTERSDataTable = new Data4();
			cbDataTableInfo = new Field4info(ref cb);
			cbDataTag = new Tag4info(cb);
			// The element table follows the same open-or-create pattern. Its LANG_ID links each
			// row back to a PP4_LANGUAGES row.
			FILTERSDataTable.open(ref cb, "PP4_LANGUAGE_ELEMS");		
			if ( cb.errorCode != 0 )
			{
				cb.errorCode = 0;
				cbDataTableInfo.add("LANG_ID", 'N', 10, 0, 1);
				cbDataTableInfo.add("DATA", 'C', 200, 0, 1);
				// ucStep2 fills DATA_HASH and DATA_AHASH with two different hashes of the
				// lowercased DATA text.
				cbDataTableInfo.add("DATA_HASH", 'N', 15, 0, 1);
				cbDataTableInfo.add("DATA_AHASH", 'C', 41, 0, 1);

				cbDataTag = new Tag4info(cb);
				// ucStep2 appends many element rows with one shared LANG_ID, so this tag indexes
				// the owning language, not a single row.
				cbDataTag.add("TAG_PK", "LANG_ID", "", 0x00, 0);
				cbDataTag.add("TAG_DATA", "DATA", "", 0x00, 0);
				cbDataTag.add("TAG_HSH", "DATA_HASH", "", 0x00, 0);
				cbDataTag.add("TAG_AHSH", "DATA_AHASH", "", 0x00, 0);
				
				FILTERSDataTable.create(ref cb,"PP4_LANGUAGE_ELEMS",ref cbDataTableInfo, ref cbDataTag);
				if ( FILTERSDataTable.isValid() == 0)
				{
					return false;
				}
			}
			FILTERSDataTable.close();

			return true;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			// The parent component is named by its file name.
			ComponentName = "PPE_OPTIONS.DLL";
			return true;
		}

		public override void DisposeEx()
		{
			// Clearing the field makes a later GetDefaultTaskpad call build a new taskpad instead
			// of returning the disposed one.
			if (g_taskpad != null)
			{
				g_taskpad.Dispose();
			}
			g_taskpad = null;
		}
	}
}
