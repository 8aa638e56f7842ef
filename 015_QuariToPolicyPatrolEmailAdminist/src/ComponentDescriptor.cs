/*
 * Describes the auto-reply component to its host: fixed identity strings, a GUID, default sizes,
 * and the license flag read from the computer at construction. The host reads these through the
 * overridden properties. It also gets UI pieces from here: the lazily loaded icon, the cached
 * taskpad, the wizard's first step and the five property pages. CreateTableStructure makes sure
 * the PP4_AUTOREPLY table exists, HasParentComponent ties the component to PPE_TOOLS.DLL, and
 * DisposeEx releases the cached controls.
 */
using System;
using System.Reflection;
using System.Drawing;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		private String g_name;
		private String g_filename;
		private String g_version;
		private String g_copyright;
		private String g_type;
		private String g_desc;
		private Guid g_guid;
		private bool g_createfolder;
		private bool g_licenseisvalid;
		private Image g_componentimage;
		private ucBaseTaskpad g_taskpad;
		private ucBaseTasklist g_tasklist;
		private Size g_wizardsize;
		private Size g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Auto Reply";
			g_filename = "PPE_AUTOREPLY.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "AutoReply";
			g_desc = "Automatic replies to the mail a filter picks in the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{3C8E5F27-6A1D-4B90-9E42-D07B1A6C3E85}");
			g_createfolder = true;
			// The license state is copied once here, so a later change on the computer is not seen
			// by LicenseIsValid.
			g_licenseisvalid = Computer.HasValidLicense;
			// Both minimum sizes start at 600 by 420; the setters below let the host change them
			// afterwards.
			g_wizardsize = new Size(600, 420);
			g_propertysize = new Size(600, 420);
		}

		public override Guid GUID
		{
			get { return g_guid; }
		}

		public override String Filename
		{
			get { return g_filename; }
		}
    
		public override String Name
		{
			get { return g_name; }
		}
    
		public override String Copyright
		{
			get { return g_copyright; }
		}

		public override String Version
		{
			get { return g_version; }
		}

		public override String Description
		{
			get { return g_desc; }
		}

		public override String Type
		{
			get { return g_type; }
		}

		public override bool LicenseIsValid
		{
			get { return g_licenseisvalid; }
		}

		public override bool CreateDefaultFolder
		{
			get { return g_createfolder; }
		}

		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				return new PP_ChildFolder[0];
			}
		}

		public override Image ComponentIcon
		{
			get
			{
				// Load only if not yet
				if (g_componentimage == null)
				{
					// The bitmap is an embedded resource of this assembly; once loaded, the same
					// Image is returned on every later call.
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email Send.bmp"));
				}
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(String Type)
		{
			// Unlike ComponentIcon, a new Image is read on every call, and Type does not change
			// which bitmap is used.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Load only if not yet
			if (g_taskpad == null)
			{
				// Only the handler from the first call is used; later calls return the same
				// taskpad whatever handler or Component they pass, until DisposeEx clears it.
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}
			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			return g_tasklist;
		}

		public override Size MinimumWizardSize
		{
			get { return g_wizardsize; }
			set { g_wizardsize = value; }
		}

		public override Size MinimumPropertiesSize
		{
			get { return g_propertysize; }
			set { g_propertysize = value; }
		}

		public override BaseUCWizard GetFirstWizardStep()
		{
			// Skip welcome step?
			if (RegUtils.SkipWelcomStepInWizard(Filename) == true)
			{
				// Start with step 1
				return new ucStep1();
			}
			return new ucStep0();
		}

		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{
			System.Windows.Forms.Control[] ctls = null;

			// The property pages are wizard steps 1 to 4 plus ucStepModified, in that order, each
			// created fresh per call.
			ctls = new System.Windows.Forms.Control[5];
			ctls[0] = new ucStep1();
			ctls[1] = new ucStep2();
			ctls[2] = new ucStep3();
			ctls[3] = new ucStep4();
			ctls[4] = new ucStepModified();

			return ctls;
		}
		
		public override bool CreateTableStructure(Code4 cb)
		{
			#region Local Variable
			Data4		data = new Data4();
			Field4info	finfo = new Field4info(ref cb);
			Tag4info	tinfo = new Tag4info(cb);
			#endregion

			// Open PP4_AUTOREPLY table
			data.open(ref cb, "PP4_AUTOREPLY");
			// A nonzero error code after open means the table could not be opened, so the code is
			// cleared and the table is built, letting the create that follows start from a clean
			// error state.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				// There are sixteen fields. The 'W' fields (NAME, DESC, C_USER, LM_USER) are the
				// ones ucStep4 fills with assignUnicode. The 15-wide date fields hold a 14-digit
				// yyyyMMddHHmmss stamp plus a zero terminator.
				finfo.add("REPLY_ID"		, 'N'		, 10, 0, 1);	
				finfo.add("NAME"			, 'W'		, 200, 0, 1);	
				finfo.add("DESC"			, 'W'		, 400, 0, 1);	
				finfo.add("ENABLE"			, 'N'		, 1, 0, 1);
				finfo.add("TYPE"			, 'N'		, 1, 0, 1);	
				finfo.add("FILTER_ID"		, 'N'		, 10, 0, 1);
				finfo.add("USE_SCH"			, 'N'		, 1, 0, 1);	
				finfo.add("SCH_ID"			, 'N'		, 10, 0, 1);	
				finfo.add("TMPL_ID"			, 'N'		, 10, 0, 1);	
				finfo.add("ACTION"			, 'N'		,  1, 0, 1);	
				finfo.add("ACT_DATA"		, 'C'		, 100, 0, 1);	
				finfo.add("FOLDER_ID"		, 'N'		, 10, 0, 1);	
				finfo.add("C_DATE"			, 'C'		, 15, 0, 1);
				finfo.add("C_USER"			, 'W'		, 100, 0, 1);	
				finfo.add("LM_DATE"			, 'C'		, 15, 0, 1);	
				finfo.add("LM_USER"			, 'W'		, 100, 0, 1);
		
				tinfo = new Tag4info(cb);
				// Three tags index the key, the type and the owning folder.
				tinfo.add("TAG_PK", "REPLY_ID", "", 20, 0);
				tinfo.add("TAG_TYPE", "TYPE", "", 0, 0);
                tinfo.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);
				data.create(ref cb, "PP4_AUTOREPLY", ref finfo, ref tinfo);
				// If create left no valid table, false is returned here; otherwise, and whenever
				// the table already existed, data is closed and true returned.
				if(data.isValid() == 0)
				{
					return false;
				}
			}
			data.close();

			return true;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			// The out name is always PPE_TOOLS.DLL and the result always true.
			ComponentName = "PPE_TOOLS.DLL";
			return true;
		}

		public override void DisposeEx()
		{
			// Each field is nulled after disposal, so a second DisposeEx does nothing and a later
			// GetDefaultTaskpad call builds a new taskpad.
			if (g_taskpad != null) { g_taskpad.Dispose(); }
			g_taskpad = null;

			if (g_tasklist != null) { g_tasklist.Dispose(); }
			g_tasklist = null;
		}
	}
}
