/*
 * Describes one pluggable administration component to its host. The constructor fixes its name,
 * file name, version, type, description, GUID, default-folder flag and window sizes, and reads the
 * license state once from the computer it is loaded on. The icon and the default taskpad are
 * created on first request and then cached. DisposeEx releases the cached controls, so a later
 * GetDefaultTaskpad call builds a new one. CreateTableStructure uses CodeBase to make sure two
 * report tables exist, creating any that cannot be opened.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : BaseComponentDescriptor
	{		
        #region Private members

		/// <summary>
		/// Computer this descriptor was created for; the constructor reads its license state from
		/// it.
		/// </summary>
		private Utils.PP_Computer g_computer;
		private string g_name;
		private string g_filename;
		private string g_version;
		private string g_copyright;
		private string g_type;
		private string g_desc;
		private Guid g_guid;
		private bool g_createfolder;
        /// <summary>
        /// Read only at construction, so a license change on the computer later is not reflected by
        /// LicenseIsValid.
        /// </summary>
        private bool g_licenseisvalid;
		private Image g_componentimage;

		private ucBaseTaskpad g_taskpad = null;
		private ucBaseTasklist g_tasklist = null;

		/// <summary>
		/// Both sizes start at 680x480 and can be changed through the MinimumWizardSize and
		/// MinimumPropertiesSize setters.
		/// </summary>
		private Size g_wizardsize;
		private Size g_propertysize;

        #endregion

        #region Constructor

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(Utils.PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Reports";
			g_filename = "PPE_REPORTS.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "REPORTS";
			g_desc = "Reports on the mail traffic and the actions of the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{9C4D2E71-8B35-4F6A-B0E2-5A17C93D6F48}");
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(680, 480);
			g_propertysize = new Size(680, 480);
		}

        #endregion

        #region Public properties

		public override Guid GUID
		{
			get { return g_guid; }
		}

		public override string Filename
		{
			get { return g_filename; }
		}

		public override string Name
		{
			get { return g_name; }
		}

		public override string Copyright
		{
			get { return g_copyright; }
		}

		public override string Version
		{
			get { return g_version;}
		}

		public override string Description
		{
			get { return g_desc; }
		}

		public override string Type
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

		public override Utils.PP_ChildFolder[] CreateDefaultSubFolders
		{
			// Returns a new empty array on each call, so no default subfolders are requested.
			get { return new Utils.PP_ChildFolder[] {}; }
		}

		public override Image ComponentIcon
		{
			get 
			{ 
				// Loaded from the embedded bitmap resource on the first call and reused after
				// that.
				if (g_componentimage == null)
				{
					g_componentimage = Image.FromStream( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Chart Bar 2a.bmp"));
				}

				return g_componentimage;
			}			
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Type is ignored, and a new Image is read from the embedded resource on every call
			// rather than cached.
			return Image.FromStream( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler, Utils.PP_Component Component)
		{
			// Only the first call creates the taskpad; later calls return that same instance and
			// ignore the handler and Component they are given.
			if (g_taskpad == null)
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}

			return g_taskpad;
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

		public override Control[] GetItemPropertyPages(string Type)
		{
			// No item property pages are offered; callers receive null, not an empty array.
			Control[] retval = null;
			return retval;
		}

        #endregion

        #region Public methods

		public override bool HasParentComponent(out string ComponentName)
		{
			// Always names the same parent component file and reports that one exists.
			ComponentName = "PPE_TOOLS.DLL";
			return true;
		}	       

		/// <summary>
		/// Opens each table and treats a nonzero cb.errorCode after open as "table missing", then
		/// creates it with its fields and index tags. Returns false as soon as a create leaves an
		/// invalid data file; returns true when both tables open or are created.
		/// </summary>
		public override bool CreateTableStructure(Code4 cb) 
		{
			// If the default table doesn't exist, create the table structure
			Data4 ds = new Data4();
			Field4info f = new Field4info(ref cb);
			Tag4info t = new Tag4info(cb);
            
			ds.open(ref cb, "PP4_REPORTS");
			if(cb.errorCode != 0) 
			{ 
				// The failed open leaves the error set on cb; it is cleared before defining fields
				// so the create below does not start with the earlier error still set.
				cb.errorCode = 0;
                
				// Each call adds a field as name, type code, length, decimals and a final flag;
				// 'N' is numeric and 'C' is character in the xBase format.
				f.add("REPORT_ID", 'N', 10, 0, 1);
				f.add("NAME", 'W', 200, 0, 1);
				f.add("DESC", 'W', 400, 0, 1);
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("LICTYPE", 'N', 1, 0, 1);
				f.add("CAN_AG", 'N', 1, 0, 1);
				f.add("AUTOGEN", 'N', 1, 0, 1);
				f.add("AG_IVAL", 'N', 5, 0, 1);
				f.add("AG_TO", 'C', 100, 0, 1);
				f.add("FILENAME", 'C', 200, 0, 1);
				f.add("S_HOUR", 'N', 1, 0, 1);
				f.add("S_LHOUR", 'N', 1, 0, 1);
				f.add("S_DAY", 'N', 1, 0, 1);
				f.add("S_LDAY", 'N', 1, 0, 1);
				f.add("S_WEEK", 'N', 1, 0, 1);
				f.add("S_LWEEK", 'N', 1, 0, 1);
				f.add("S_MONTH", 'N', 1, 0, 1);
				f.add("S_LMONTH", 'N', 1, 0, 1);
				f.add("S_YEAR", 'N', 1, 0, 1);
				f.add("S_LYEAR", 'N', 1, 0, 1);
				f.add("S_TOP10", 'N', 1, 0, 1);
				f.add("S_TOP25", 'N', 1, 0, 1);
				f.add("S_TOP50", 'N', 1, 0, 1);
				f.add("S_TOP100", 'N', 1, 0, 1);
				f.add("CAN_FLT", 'N', 1, 0, 1);
				f.add("F_DATEX", 'N', 1, 0, 1);
				f.add("F_DATFR", 'N', 1, 0, 1);
				f.add("F_DATTO", 'N', 1, 0, 1);
				f.add("F_SNDMAIL", 'N', 1, 0, 1);
				f.add("F_SNDDOM", 'N', 1, 0, 1);
				f.add("F_RCPMAIL", 'N', 1, 0, 1);
				f.add("F_RCPDOM", 'N', 1, 0, 1);
				f.add("F_RULE", 'N', 1, 0, 1);
				f.add("FOLDER_ID", 'N', 10, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
				f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);
				
				// A fresh Tag4info replaces the one made above before the index tags for
				// REPORT_ID, TYPE and FOLDER_ID are added.
				t = new Tag4info(cb);
				t.add("TAG_PK","REPORT_ID", "", 20, 0);
				t.add("TAG_TYPE", "TYPE", "", 0 , 0);
				t.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);				
				ds.create(ref cb, "PP4_REPORTS", ref f, ref t);
				if (ds.isValid() == 0)	
				{
					// Returning here skips the close and the options table entirely.
					return false;
				}
			}
			
			// Reached whether the table was opened or just created.
			ds.close();

			// If the default table doesn't exist, create the table structure
			ds = new Data4();
			f = new Field4info(ref cb);
			t = new Tag4info(cb);
			
            
			ds.open(ref cb, "PP4_REPORTS_AG_OPTIONS");
			if(cb.errorCode != 0) 
			{ 
				cb.errorCode = 0;
                
				f.add("AG_OPT_ID", 'N', 10, 0, 1);
				f.add("REPORT_ID", 'N', 10, 0, 1);
                f.add("FORMAT", 'N', 1, 0, 1);
                f.add("START", 'N', 4, 0, 1);
                f.add("END", 'N', 4, 0, 1);
                f.add("DAYS", 'C', 7, 0, 1);													
				f.add("WEK_DAY", 'N', 1, 0, 1);
				f.add("MTH_TYPE", 'N', 1, 0, 1);
                f.add("MTH_DAY", 'N', 2, 0, 1);
                f.add("MTH_WS", 'N', 1, 0, 1);
                f.add("MTH_WD", 'N', 1, 0, 1);
                f.add("MONTHS", 'C', 12, 0, 1);												
				f.add("LAST_GEN", 'C', 14, 0, 1);
				f.add("AG_OPT1", 'N', 1, 0, 1);
				f.add("AG_OPT2", 'N', 1, 0, 1);
				f.add("AG_OPT3", 'N', 1, 0, 1);
				f.add("AG_OPT4", 'N', 1, 0, 1);
				f.add("AG_OPT5", 'N', 1, 0, 1);
				f.add("AG_OPT6", 'C', 100, 0, 1);
				f.add("AG_OPT7", 'C', 100, 0, 1);
				
				t = new Tag4info(cb);
				t.add("TAG_PK","AG_OPT_ID", "", 20, 0);
				t.add("TAG_REPORT", "REPORT_ID", "", 0 , 0);
				ds.create(ref cb, "PP4_REPORTS_AG_OPTIONS", ref f, ref t);
				if (ds.isValid() == 0)	
				{
					return false;
				}
			}
			
			ds.close();

			return true;
		}

		public override void DisposeEx()
		{
			// Each cached control is disposed only if it exists, then the field is cleared so the
			// next request builds a new one.
			if (g_taskpad != null) g_taskpad.Dispose();						
            g_taskpad = null;

            if (g_tasklist != null) g_tasklist.Dispose();						
			g_tasklist = null;			
		}
        #endregion
	}
}
