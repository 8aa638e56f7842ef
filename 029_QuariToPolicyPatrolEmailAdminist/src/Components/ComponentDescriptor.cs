/*
 * Describes one pluggable component of the email administration program: its fixed identity
 * values, icons read from embedded resources, the UI controls it supplies and the database table
 * it needs. The constructor fills every identity field with constants and copies the license state
 * from the computer it is given. Callers read the properties and ask for the taskpad and property
 * pages. CreateTableStructure is given an open Code4 handle; it makes sure the action table exists
 * and seeds three default rows. Those rows use the same three ids that GetItemPropertyPages hands
 * to its action pages. DisposeEx releases the cached taskpad, and a later GetDefaultTaskpad call
 * builds a new one.
 */
using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private Utils.PP_Computer	g_computer;
		private string				g_name;
		private string				g_filename;
		private string				g_version;
		private string				g_copyright;
		private string				g_type;			// TYPE of component

		private string				g_desc;			// Description of the component
		private System.Guid			g_guid;			// unique identifier for the component
		private bool				g_createfolder;
		/// <summary>
		/// Set once in the constructor from the computer's license state, so later license changes
		/// on that computer are not seen through LicenseIsValid.
		/// </summary>
		private bool				g_licenseisvalid;

		/// <summary>
		/// Cache for ComponentIcon: it stays null until the first read and then holds the single
		/// loaded image.
		/// </summary>
		private System.Drawing.Image g_componentimage;

		// taskpads
		private ucBaseTaskpad		g_taskpad;
		private ucBaseTasklist		g_tasklist;
		/// <summary>
		/// Both sizes start at 600 x 420 in the constructor and can be replaced through the
		/// MinimumWizardSize and MinimumPropertiesSize setters.
		/// </summary>
		private System.Drawing.Size	g_wizardsize;
		private System.Drawing.Size	g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(Utils.PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Kaspersky Anti-Virus";
			g_filename = "PPE_KASPERSKY.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "Kaspersky";
			g_desc = "Kaspersky anti-virus scanning of mail in the Policy Patrol Email Server Version 5.0";
			g_guid = new System.Guid("{D5A3C08E-1B7F-4E62-A94D-6C2E8F17B350}");
			g_createfolder = true;
			// This is a snapshot taken at construction, not a live link to the computer's license.
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new System.Drawing.Size(600, 420);
			g_propertysize = new System.Drawing.Size(600, 420);
		}

		/// <summary>
		/// GUID
		/// </summary>
		public override System.Guid GUID
		{
			get
			{
				return g_guid;
			}
		}

		/// <summary>
		/// The filename of the component
		/// </summary>
		public override string Filename
		{
			get
			{
				return g_filename;
			}
		}

		/// <summary>
		/// The name of the component
		/// </summary>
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

		/// <summary>
		/// The version of the component
		/// </summary>
		public override string Version
		{
			get
			{
				return g_version;
			}
		}

		/// <summary>
		/// The description of the component
		/// </summary>
		public override string Description
		{
			get
			{
				return g_desc;
			}
		}

		/// <summary>
		/// The type of the component
		/// </summary>
		public override string Type
		{
			get
			{
				return g_type;
			}
		}

		/// <summary>
		/// Is the license active
		/// </summary>
		public override bool LicenseIsValid
		{
			get
			{
				return g_licenseisvalid;
			}
		}

		/// <summary>
		/// Create a default folder
		/// </summary>
		public override bool CreateDefaultFolder
		{
			get
			{
				return g_createfolder;
			}
		}

		/// <summary>
		/// Create a default sub folder
		/// </summary>
		public override Utils.PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				Utils.PP_ChildFolder[] temp;
				// A new zero-length array is built on every read, so callers always get an array
				// they can loop over safely, never null, and it holds no subfolders.
				temp = new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ChildFolder[0];
				
				return temp;
			}
		}

		/// <summary>
		/// Returns the component icon
		/// </summary>
		public override System.Drawing.Image ComponentIcon
		{
			get
			{
				// The image is loaded from the manifest resource only once, and that same instance
				// is returned afterwards. The resource name must match the embedded file's full
				// manifest name exactly, or the stream lookup finds nothing and the load fails.
				if(g_componentimage == null)
				{
					g_componentimage = System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.klav.bmp"));
				}

				return g_componentimage;
			}
		}

		/// <summary>
		/// Used to specify the smallicons for folders
		/// </summary>
		/// <param name="Type">The type for the folder</param>
		/// <returns>if not, the default Image is returned.</returns>
		public override System.Drawing.Image ChildFolderIcon(string Type)
		{
			// Only the exact string "KLAV_ICO" selects the shield icon. Any other value, including
			// null, falls through to the folder bitmap. Every call reads the resource stream again
			// and returns a new Image; nothing is cached here.
			switch(Type)
			{
				case "KLAV_ICO":
					return System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Security Shield X Configuration.ico"));
			}// end switch

			return System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}
	


		/// <summary>
		/// Returns the default taskpad
		/// </summary>
		/// <param name="StatusbarEventHandler">Statusbar event handler</param>
		/// <param name="Component">The initial component</param>
		/// <returns>ucBaseTaskpad</returns>
		public override ucBaseTaskpad GetDefaultTaskpad(Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler, Utils.PP_Component Component)
		{
			// The taskpad is built on the first call using that call's handler. Later calls return
			// the same instance whatever handler they pass, until DisposeEx clears it.
			if(g_taskpad == null)
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}

			return g_taskpad;
		}

		/// <summary>
		/// returns the minimum size of the wizard dialog
		/// </summary>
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

		/// <summary>
		/// Returns the minimum size of the property dialog
		/// </summary>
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

		/// <summary>
		/// Returns the first wizard step, if any area available...
		/// </summary>
		public override BaseUCWizard GetFirstWizardStep()
		{
			// Returns null on every call, so this component offers no wizard steps.
			return null;
		}

		/// <summary>
		/// Returns the ItemPropertyPages available
		/// </summary>
		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{
			Control[] controls;
			// The result always has four pages in a fixed order: three action pages followed by
			// the modified-information page. The ids "1000101", "1000102" and "1000103" are the
			// same ACT_ID values that CreateTableStructure seeds, so each page and its row share a
			// key.
			controls = new System.Windows.Forms.Control[4];

			// Standard event page
			controls[0] = new ucStep_ActionEx(base.Resources.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_INFECTED_TITLE"), base.Resources.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_INFECTED_TITLEDESC"), "1000101", ChildFolderIcon("KLAV_ICO"), "");
			controls[1] = new ucStep_ActionEx(base.Resources.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_SUSPICIOUS_TITLE"), base.Resources.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_SUSPICIOUS_TITLEDESC"), "1000102", ChildFolderIcon("KLAV_ICO"), "");
			controls[2] = new ucStep_ActionEx(base.Resources.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_PASSWORD_TITLE"), base.Resources.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_PASSWORD_TITLEDESC"), "1000103", ChildFolderIcon("KLAV_ICO"), "");

			controls[3] = new ucStepModified();		// Modified information page
			return controls;
		}

		/// <summary>
		/// Creates the table structure required by this component...
		/// </summary>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			CodeBase.Data4		DATA;
			CodeBase.Field4info FIELDS;
			CodeBase.Tag4info	TAGS;

			CodeBase.Field4		ACT_ID, PRI_ACTION, PRI_DATA, ACT_HEAD, HEAD_NAME, HEAD_VALUE, ACT_TAG, TAG_ID, ACT_SCL;
			CodeBase.Field4		SCL_VALUE;
			CodeBase.Field4		ACT_BLKLST, NOT_FROM, NOT_SND, SND_ID, NOT_SMAN, SMAN_ID, NOT_ADM, ADM_ID, NOT_OTH;
			CodeBase.Field4		OTH_ID, OTH_EMAIL, NOT_RCP, RCP_ID, NOT_MAN, MAN_ID;
			CodeBase.Field4		ARCHIVE, ARCHIVE_ID, ARCH_ALL;
			CodeBase.Field4		C_DATE, C_USER, LM_DATE, LM_USER;
 
			CodeBase.Tag4		TAG;

			DATA = new CodeBase.Data4();
			FIELDS = new CodeBase.Field4info(ref cb);
			TAGS = new CodeBase.Tag4info(cb);


			// A nonzero errorCode after open is taken to mean the table is missing, and the create
			// path runs. If the table opens, it is used as it is, and its columns are not compared
			// with the list below.
			DATA.open(ref cb, "PP4_ASACTIONS");		// Action Settings
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;		// Set error code back to 0 to stop exception throw
		
				// In these widths, an 'N' 10 column holds ids such as 1000101, which has seven
				// digits. An 'N' 1 column holds a single digit, 0 to 9.
				FIELDS.add("ACT_ID", 'N', 10, 0);		// Primary Key
				FIELDS.add("PRI_ACTION", 'N', 1, 0);
				FIELDS.add("PRI_DATA", 'C', 100, 0);
				FIELDS.add("ACT_HEAD", 'N', 1, 0);		
				FIELDS.add("HEAD_NAME", 'C', 100, 0);
				FIELDS.add("HEAD_VALUE", 'C', 100, 0);
				FIELDS.add("ACT_TAG", 'N', 1, 0);
				FIELDS.add("TAG_ID", 'N', 10, 0);
				FIELDS.add("ACT_SCL", 'N', 1, 0);
				FIELDS.add("SCL_VALUE", 'N', 2, 0);
				FIELDS.add("ACT_BLKLST", 'N', 1, 0);
				FIELDS.add("NOT_FROM", 'C', 100, 0);
				FIELDS.add("NOT_SND", 'N', 1, 0);
				FIELDS.add("SND_ID", 'N', 10, 0);
				FIELDS.add("NOT_SMAN", 'N', 1, 0);
				FIELDS.add("SMAN_ID", 'N', 10, 0);
				FIELDS.add("NOT_ADM", 'N', 1, 0);
				FIELDS.add("ADM_ID", 'N', 10, 0);
				FIELDS.add("NOT_OTH", 'N', 1, 0);
				FIELDS.add("OTH_ID", 'N', 10, 0);
				FIELDS.add("OTH_EMAIL", 'C', 100, 0);
				FIELDS.add("NOT_RCP", 'N', 1, 0);
				FIELDS.add("RCP_ID", 'N', 10, 0);
				FIELDS.add("NOT_MAN", 'N', 1, 0);
				FIELDS.add("MAN_ID", 'N', 10, 0);
				FIELDS.add("ARCHIVE", 'N', 1, 0);
				FIELDS.add("ARCHIVE_ID", 'N', 10, 0);
				FIELDS.add("ARCH_ALL", 'N', 1, 0);
				FIELDS.add("C_DATE", 'C', 15, 0);
				// The 'W' user columns are written below with assignUnicode, while the 'C' columns
				// are written with assign.
				FIELDS.add("C_USER", 'W', 100, 0);
				FIELDS.add("LM_DATE", 'C', 15, 0);
				FIELDS.add("LM_USER", 'W', 100, 0);

				TAGS = new CodeBase.Tag4info(cb);
				TAGS.add("TAG_PK", "ACT_ID", "", (short)20, (ushort)0);
				// If the new table is not valid, the method returns false at once, and no field
				// handles are bound and no rows are seeded.
				DATA.create(ref cb, "PP4_ASACTIONS", ref FIELDS, ref TAGS);
				if(DATA.isValid()==0)
				{
					return false;
				}
			}


			// The handles are bound by column name after either path, so the same code works for a
			// table just opened or just created.
			ACT_ID = new CodeBase.Field4(DATA, "ACT_ID");
			PRI_ACTION = new CodeBase.Field4(DATA, "PRI_ACTION");
			PRI_DATA = new CodeBase.Field4(DATA, "PRI_DATA");
			ACT_HEAD = new CodeBase.Field4(DATA, "ACT_HEAD");
			HEAD_NAME = new CodeBase.Field4(DATA, "HEAD_NAME");
			HEAD_VALUE = new CodeBase.Field4(DATA, "HEAD_VALUE");
			ACT_TAG = new CodeBase.Field4(DATA, "ACT_TAG");
			TAG_ID = new CodeBase.Field4(DATA, "TAG_ID");
			ACT_SCL = new CodeBase.Field4(DATA, "ACT_SCL");
			SCL_VALUE = new CodeBase.Field4(DATA, "SCL_VALUE");
			ACT_BLKLST = new CodeBase.Field4(DATA, "ACT_BLKLST");
			NOT_FROM = new CodeBase.Field4(DATA, "NOT_FROM");
			NOT_SND = new CodeBase.Field4(DATA, "NOT_SND");
			SND_ID = new CodeBase.Field4(DATA, "SND_ID");
			NOT_SMAN = new CodeBase.Field4(DATA, "NOT_SMAN");
			SMAN_ID = new CodeBase.Field4(DATA, "SMAN_ID");
			NOT_ADM = new CodeBase.Field4(DATA, "NOT_ADM");
			ADM_ID = new CodeBase.Field4(DATA, "ADM_ID");
			NOT_OTH = new CodeBase.Field4(DATA, "NOT_OTH");
			OTH_ID = new CodeBase.Field4(DATA, "OTH_ID");
			OTH_EMAIL = new CodeBase.Field4(DATA, "OTH_EMAIL");
			NOT_RCP = new CodeBase.Field4(DATA, "NOT_RCP");
			RCP_ID = new CodeBase.Field4(DATA, "RCP_ID");
			NOT_MAN = new CodeBase.Field4(DATA, "NOT_MAN");
			MAN_ID = new CodeBase.Field4(DATA, "MAN_ID");
			ARCHIVE = new CodeBase.Field4(DATA, "ARCHIVE");
			ARCHIVE_ID = new CodeBase.Field4(DATA, "ARCHIVE_ID");
			ARCH_ALL = new CodeBase.Field4(DATA, "ARCH_ALL");
			C_DATE = new CodeBase.Field4(DATA, "C_DATE");
			C_USER = new CodeBase.Field4(DATA, "C_USER");
			LM_DATE = new CodeBase.Field4(DATA, "LM_DATE");
			LM_USER = new CodeBase.Field4(DATA, "LM_USER");

			TAG = new CodeBase.Tag4(DATA, "TAG_PK");
			// Selecting TAG_PK makes the seeks below look up rows by ACT_ID.
			DATA.select(TAG);

			// Insert default values....
			if(DATA.seek(1000101d)!=0)
			{
				// This block runs only when seek on 1000101 returns nonzero, meaning no exact
				// match, so running the method again adds no duplicate row. The whole table is
				// locked for the length of the append.
				DATA.lockAll();
				DATA.appendStart();
				// blank resets the record buffer so that every column starts empty before the
				// values below are assigned.
				DATA.blank();

				ACT_ID.assignInt(1000101);
				PRI_ACTION.assignInt(0);
				PRI_DATA.assign("\0");			// Null
				ACT_HEAD.assignInt(0);
				HEAD_NAME.assign("\0");
				HEAD_VALUE.assign("\0");
				ACT_TAG.assignInt(0);
				TAG_ID.assignInt(0);
				ACT_SCL.assignInt(0);
				// Apart from the id, SCL_VALUE is the only numeric default that is not zero. The
				// value 9 fits inside the column's width of 2.
				SCL_VALUE.assignInt(9);
				ACT_BLKLST.assignInt(0);	
				NOT_FROM.assign("\0");		
				NOT_SND.assignInt(0);		
				SND_ID.assignInt(0);		
				NOT_SMAN.assignInt(0);	
				SMAN_ID.assignInt(0);		
				NOT_ADM.assignInt(0);		
				ADM_ID.assignInt(0);		
				NOT_OTH.assignInt(0);	
				OTH_ID.assignInt(0);		
				OTH_EMAIL.assign("\0");		
				NOT_RCP.assignInt(0);		
				RCP_ID.assignInt(0);			
				NOT_MAN.assignInt(0);		
				MAN_ID.assignInt(0);	
				ARCHIVE.assignInt(0);
				ARCHIVE_ID.assignInt(0);
				ARCH_ALL.assignInt(0);

				// The format "yyyyMMddHHmmss" gives 14 digits. Adding "\0" makes 15 characters,
				// which is exactly the C_DATE width.
				C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );
				C_USER.assignUnicode("Policy Patrol");
				LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				LM_USER.assignUnicode("Policy Patrol");

				// append writes the filled buffer as a new row, and unlock then releases the lock
				// taken by lockAll.
				DATA.append();
				DATA.unlock();
			}

			// This is the same seeding as above, for id 1000102, which the second action page
			// uses.
			if(DATA.seek(1000102d)!=0)
			{
				DATA.lockAll();
				DATA.appendStart();
				DATA.blank();

				ACT_ID.assignInt(1000102);
				PRI_ACTION.assignInt(0);
				PRI_DATA.assign("\0");			// Null
				ACT_HEAD.assignInt(0);
				HEAD_NAME.assign("\0");
				HEAD_VALUE.assign("\0");
				ACT_TAG.assignInt(0);
				TAG_ID.assignInt(0);
				ACT_SCL.assignInt(0);
				SCL_VALUE.assignInt(9);
				ACT_BLKLST.assignInt(0);
				NOT_FROM.assign("\0");
				NOT_SND.assignInt(0);		
				SND_ID.assignInt(0);		
				NOT_SMAN.assignInt(0);	
				SMAN_ID.assignInt(0);		
				NOT_ADM.assignInt(0);		
				ADM_ID.assignInt(0);		
				NOT_OTH.assignInt(0);	
				OTH_ID.assignInt(0);		
				OTH_EMAIL.assign("\0");		
				NOT_RCP.assignInt(0);		
				RCP_ID.assignInt(0);			
				NOT_MAN.assignInt(0);		
				MAN_ID.assignInt(0);	
				ARCHIVE.assignInt(0);
				ARCHIVE_ID.assignInt(0);
				ARCH_ALL.assignInt(0);

				C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );
				C_USER.assignUnicode("Policy Patrol");
				LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				LM_USER.assignUnicode("Policy Patrol");

				DATA.append();
				DATA.unlock();
			}

			// This is the same seeding again, for id 1000103, which the third action page uses.
			if(DATA.seek(1000103d)!=0)
			{
				DATA.lockAll();
				DATA.appendStart();
				DATA.blank();

				ACT_ID.assignInt(1000103);
				PRI_ACTION.assignInt(0);
				PRI_DATA.assign("\0");			// Null
				ACT_HEAD.assignInt(0);
				HEAD_NAME.assign("\0");
				HEAD_VALUE.assign("\0");
				ACT_TAG.assignInt(0);
				TAG_ID.assignInt(0);
				ACT_SCL.assignInt(0);
				SCL_VALUE.assignInt(9);
				ACT_BLKLST.assignInt(0);
				NOT_FROM.assign("\0");
				NOT_SND.assignInt(0);		
				SND_ID.assignInt(0);		
				NOT_SMAN.assignInt(0);	
				SMAN_ID.assignInt(0);		
				NOT_ADM.assignInt(0);		
				ADM_ID.assignInt(0);		
				NOT_OTH.assignInt(0);	
				OTH_ID.assignInt(0);		
				OTH_EMAIL.assign("\0");		
				NOT_RCP.assignInt(0);		
				RCP_ID.assignInt(0);			
				NOT_MAN.assignInt(0);		
				MAN_ID.assignInt(0);	
				ARCHIVE.assignInt(0);
				ARCHIVE_ID.assignInt(0);
				ARCH_ALL.assignInt(0);

				C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );
				C_USER.assignUnicode("Policy Patrol");
				LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				LM_USER.assignUnicode("Policy Patrol");

				DATA.append();
				DATA.unlock();
			}
			
			// The method returns true after closing, including when all three rows already existed
			// and nothing was appended.
			DATA.close();
			return true;
		}
		
		/// <summary>
		/// Does this component have a parent component?
		/// </summary>
		public override bool HasParentComponent(out string ComponentName)
		{
			// Every call reports a parent, which is named by its DLL file name rather than by a
			// display name.
			ComponentName = "PPE_ANTIVIRUS.DLL";
			return true;
		}

		/// <summary>
		/// Dispose of any unmanaged resources
		/// </summary>
		public override void DisposeEx()
		{
			// The null checks make repeated calls harmless. Setting the fields to null afterwards
			// lets GetDefaultTaskpad create a new taskpad instead of returning a disposed one.
			if(g_taskpad != null)
			{
				g_taskpad.Dispose();
			}

			g_taskpad = null;

			if(g_tasklist != null)
			{
				g_tasklist.Dispose();
			}

			g_tasklist = null;
		}
	}
}
