/*
 * Describes a schedules component through fixed identity strings, a GUID, a license flag and
 * minimum dialog sizes, all set once in the constructor and read back through overridden
 * properties. Callers also get icons, a cached default taskpad, the first wizard step and a set of
 * property pages from it. CreateTableStructure takes an open database handle and makes sure the
 * PP4_SCHEDULES table exists. Each row of that table holds 96 numeric columns named for
 * consecutive quarter-hour spans of a day, plus date and audit fields. The cached taskpad lives
 * until DisposeEx releases it, and after that the next GetDefaultTaskpad call builds a fresh one.
 */
#region NameSpaces

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Every value this class reports is fixed by the constructor, except MinimumWizardSize and
	/// MinimumPropertiesSize, which callers may overwrite.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		#region Members

		private PP_Computer			g_computer		= null;
		private string				g_name			= null;
		private string				g_filename		= null;
		private string				g_version		= null;
		private string				g_copyright		= null;
		private string				g_type			= null;
		private string				g_desc			= null;
		private Guid				g_guid;
		private bool				g_createfolder	= false;
		private bool				g_licenseisvalid= false;
		/// <summary>
		/// Stays null until the first ComponentIcon read, then holds the loaded image for reuse.
		/// </summary>
		private Image				g_componentimage= null;
		/// <summary>
		/// Created by the first GetDefaultTaskpad call and kept until DisposeEx clears it.
		/// </summary>
		private ucBaseTaskpad		g_taskpad		= null;
		private Size				g_wizardsize;
		private Size				g_propertysize;
		#endregion

		#region Constructor

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer		= Computer;
			g_name			= "Schedules";
			g_filename		= "PPE_SCHEDULES.DLL";
			g_version		= "5.0.0.0";
			g_copyright		= "QuariTo, Inc. 2002 - 2006";
			g_type			= "Schedule";
			g_desc			= "Weekly and date schedules that rules run by in the Policy Patrol Email Server Version 5.0";
			// The GUID is a fixed literal, so the component keeps the same identity on every load.
			g_guid			= new Guid("{9D2C4E71-0B5A-4C3F-B8E6-1F7A52D9C034}");
			g_createfolder	= true;
			// The license state is read once here and never re-read, so LicenseIsValid keeps
			// reporting the value from construction time.
			g_licenseisvalid= Computer.HasValidLicense;
			g_wizardsize	= new Size(680, 480);
			g_propertysize	= new Size(680, 480);
		}
		#endregion

		#region public properties

		public override Guid GUID
		{ 
			get{ return g_guid; } 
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
				// Returns a new empty array instead of null, so callers can loop over it without a
				// null check while getting no subfolders.
				return new PP_ChildFolder[]{};
			}
		}

		public override Image ComponentIcon
		{
			get
			{
				// The bitmap is read from the embedded resource only on the first request, and
				// later reads return the same Image object.
				if(g_componentimage == null)
				{
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Schedules16.bmp"));
				}

				return g_componentimage;
			}
			
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Type is ignored, and a new Image is read from the embedded resource on every call,
			// unlike ComponentIcon, which caches its image.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call's StatusbarEventHandler is used. Later calls return the cached
			// taskpad whatever handler is passed, and Component is not used at all.
			if(g_taskpad == null)
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}

			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// We dont support a tasklist
			return null;
		}

		/// <summary>
		/// The constructor starts both minimum sizes at 680 by 480, and the setters let callers
		/// replace them.
		/// </summary>
		public override Size MinimumWizardSize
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

		public override Size MinimumPropertiesSize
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
			// When RegUtils.SkipWelcomStepInWizard returns true for this component's file name,
			// the wizard starts at ucStep1 and ucStep0 is left out; otherwise it starts at
			// ucStep0.
			if(RegUtils.SkipWelcomStepInWizard(this.Filename))
			{
				return new ucStep1();
			}
			else
			{
				return new ucStep0();
			}
		}

		/// <summary>
		/// Type is ignored. Each call builds three new controls in the order ucStep1, ucStep2,
		/// ucStepModified, so no page instance is shared between calls.
		/// </summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			/* See <BaseComponentDescription.GetItemPropertyPages() definition */

			Control[]	ControlArray = new Control[3];

			ControlArray[0] = new ucStep1();
			ControlArray[1] = new ucStep2();
			ControlArray[2] = new ucStepModified();
	
			return ControlArray;
		}

		/// <summary>
		/// Opens PP4_SCHEDULES on the given handle and builds it only when the open fails. It
		/// returns false only when the create leaves an invalid table, and true when the table
		/// already existed or was created.
		/// </summary>
		public override bool CreateTableStructure(Code4 cb)
		{
			Data4			tbl_schedules		= new Data4();
			Field4info		fields_ppschedules	= new Field4info(ref cb);
			Tag4info		tags_ppschedules	= new Tag4info(cb);

			tbl_schedules.open(ref cb, "PP4_SCHEDULES");
			// A nonzero errorCode after open is taken to mean the table is missing. The code is
			// reset to 0 first, so the failed open does not leave an error on the shared handle
			// during the create that follows.
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				// SCH_ID is a numeric field of width 10, and the TAG_PK index below is built on
				// it.
				fields_ppschedules.add( "SCH_ID"		, 'N'	,	10	,0	,1);
				fields_ppschedules.add( "NAME"			, 'W'	,	200 ,0	,1);
				fields_ppschedules.add( "DESC"			, 'W'	,	400 ,0	,1);
				fields_ppschedules.add( "USE_WEEK"		, 'N'	,	1	,0	,1);
				fields_ppschedules.add( "WEEK_DISP"		, 'N'	,	1	,0	,1);
				// These 96 numeric columns of width 7 run in quarter-hour steps from WK00000015 to
				// WK23450000, the last one wrapping to midnight, which gives 24 hours times 4
				// quarters.
				fields_ppschedules.add( "WK00000015"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK00150030"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK00300045"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK00450100"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK01000115"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK01150130"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK01300145"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK01450200"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK02000215"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK02150230"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK02300245"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK02450300"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK03000315"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK03150330"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK03300345"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK03450400"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK04000415"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK04150430"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK04300445"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK04450500"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK05000515"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK05150530"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK05300545"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK05450600"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK06000615"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK06150630"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK06300645"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK06450700"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK07000715"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK07150730"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK07300745"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK07450800"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK08000815"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK08150830"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK08300845"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK08450900"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK09000915"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK09150930"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK09300945"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK09451000"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK10001015"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK10151030"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK10301045"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK10451100"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK11001115"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK11151130"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK11301145"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK11451200"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK12001215"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK12151230"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK12301245"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK12451300"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK13001315"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK13151330"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK13301345"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK13451400"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK14001415"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK14151430"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK14301445"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK14451500"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK15001515"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK15151530"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK15301545"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK15451600"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK16001615"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK16151630"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK16301645"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK16451700"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK17001715"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK17151730"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK17301745"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK17451800"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK18001815"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK18151830"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK18301845"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK18451900"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK19001915"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK19151930"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK19301945"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK19452000"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK20002015"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK20152030"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK20302045"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK20452100"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK21002115"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK21152130"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK21302145"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK21452200"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK22002215"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK22152230"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK22302245"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK22452300"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK23002315"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK23152330"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK23302345"	, 'N'	,	7	,0	,1 ); 
				fields_ppschedules.add( "WK23450000"	, 'N'	,	7	,0	,1 ); 
				// The date values DATE_1, DATE_2, C_DATE and LM_DATE are stored as 15-character
				// text fields, while the user names are 100-wide W fields like NAME and DESC.
				fields_ppschedules.add( "USE_DATE"		, 'N'	,	1	,0	,1);
				fields_ppschedules.add( "IGNORE_YR"		, 'N'	,	1	,0	,1);
				fields_ppschedules.add( "DATE_OP"		, 'N'	,	1	,0	,1);
				fields_ppschedules.add( "DATE_1"		, 'C'	,	15	,0	,1);
				fields_ppschedules.add( "DATE_2"		, 'C'	,	15	,0	,1);
				fields_ppschedules.add( "C_DATE"		, 'C'	,	15	,0	,1);
				fields_ppschedules.add( "C_USER"		, 'W'	,	100	,0	,1);
				fields_ppschedules.add( "LM_DATE"		, 'C'	,	15	,0	,1);
				fields_ppschedules.add( "LM_USER"		, 'W'	,	100	,0	,1);


				// The index description is built fresh on the same handle, and its single tag
				// TAG_PK is keyed on SCH_ID.
				tags_ppschedules = new Tag4info(cb);
				tags_ppschedules.add("TAG_PK", "SCH_ID", "", 20, 0);

				tbl_schedules.create(ref cb, "PP4_SCHEDULES", ref fields_ppschedules, ref tags_ppschedules);
				// An isValid result of 0 means the create failed, and false is returned before the
				// close below is reached.
				if(tbl_schedules.isValid()==0)
				{
					return false;
				}
			}

			/* clean up our ties */
			tbl_schedules.close();

			// Reached both for an existing table and for a newly created one. An existing table is
			// left as it is, with no check of its columns.
			return true;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			// Always reports a parent component, passing its file name PPE_OPTIONS.DLL through the
			// out parameter.
			ComponentName = "PPE_OPTIONS.DLL";
			return true;
		}
		
		public override void DisposeEx()
		{
			// Disposes the cached taskpad and clears the reference, so the next GetDefaultTaskpad
			// call creates a new one; a second call finds null and only clears it again.
			if(g_taskpad != null)
			{
				g_taskpad.Dispose();
			}

			g_taskpad = null;
		}
		#endregion
	}
}
