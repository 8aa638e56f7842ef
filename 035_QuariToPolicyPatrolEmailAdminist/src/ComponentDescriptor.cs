/*
 * Describes a plug-in component for the administration console that handles quarantine report
 * jobs, reporting fixed identity strings and a GUID set in the constructor. The host reads its
 * metadata, icons and sizes, then asks it for wizard steps, property pages and a taskpad. Images
 * and the taskpad are built lazily and cached in fields, and DisposeEx releases the cached
 * controls. CreateTableStructure creates four tables linked by JOB_ID (the jobs, their users,
 * their exclusions and their folders) and creates only the ones that do not open yet.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		Guid g_guid;
		string g_filename;
		string g_name;
		string g_copyright;
		string g_version;
		string g_desc;
		string g_type;
        PP_Computer g_computer;
        /// <summary>
        /// Copied once from the computer in the constructor, so a later license change is not seen
        /// by LicenseIsValid.
        /// </summary>
        bool g_licenseisvalid;
        bool g_createfolder;
        Image g_componentimage;
        ucBaseTaskpad g_taskpad;
        ucBaseTasklist g_tasklist;
        Size g_wizardsize;
        Size g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Quarantine Reports";
			g_filename = "PPE_REPORTJOBS.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "REPORTJOBS";
			g_desc = "Quarantine report jobs that mail users and administrators the messages held in the monitoring folders for the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{3E8A71C2-5D94-4B0F-9A6E-21C7D84F0B53}");
			g_createfolder = true;
			// Computer must not be null; reading HasValidLicense through a null reference throws
			// before the descriptor exists.
			g_licenseisvalid = Computer.HasValidLicense;
			// Both minimum sizes start at 680 by 480 and can be replaced through the setters of
			// MinimumWizardSize and MinimumPropertiesSize.
			g_wizardsize = new Size(680, 480);
			g_propertysize = new Size(680, 480);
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
                // Returns a new empty array on each call, so the host is given no default
                // subfolders.
                return new PP_ChildFolder[0];
            }
        }

        public override Image ComponentIcon
        {
            get
            {
                // The bitmap is loaded from the embedded resource on the first read only; later
                // reads return the same Image instance.
                if (g_componentimage == null) {
                    g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Report Design.bmp"));
                }

                return g_componentimage;
            }
        }

        public override Image ChildFolderIcon(string Type)
        {
            // Not cached: each call loads a new Image from the resource stream, and the Type
            // argument is ignored, so every child folder gets the same icon.
            return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
        }

        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
        {
            // Only the first call builds the taskpad; on later calls the handler and Component
            // arguments are ignored and the cached control is returned. After DisposeEx the next
            // call builds a fresh one.
            if (g_taskpad == null) {
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }

            return g_taskpad;
        }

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
            // Returns ucStep1 when RegUtils.SkipWelcomStepInWizard is true for this component's
            // file name, otherwise the wizard starts at ucStep0.
            if (RegUtils.SkipWelcomStepInWizard(Filename))
            {
                return new ucStep1();
            }
            else
            {
                return new ucStep0();
            }
        }

        public override Control[] GetItemPropertyPages(string Type)
        {
            Control[] List = null;

            // The match is exact and case-sensitive. For "USER" and "ADMIN" the six pages differ
            // only at positions 0 and 2, and any other Type returns null.
            switch (Type) {
                case "USER":
                    List = new Control[6] {
                   new ucStep2_user(), new ucStep3(), new ucStep4_user(), new ucStep5(), new ucStep6(), new ucStepModified()
                  };
                    break;
                case "ADMIN":
                    List = new Control[6] {
                   new ucStep2_admin(), new ucStep3(), new ucStep4_admin(), new ucStep5(), new ucStep6(), new ucStepModified()
                  };
                    break;
            }

            return List;
        }

        public override bool HasParentComponent(out string ComponentName)
        {
            // Always names the folders component as parent and returns true, so this component
            // never stands alone.
            ComponentName = "PPE_FOLDERS.DLL";
            return true;
        }

        public override bool ParentComponentInsertFirst()
        {
            return true;
        }

        public override bool CreateTableStructure(CodeBase.Code4 cb)
        {
            // The same steps run for each of the four tables: try to open it, and only if the open
            // sets cb.errorCode build the fields and tags and create it. A table that opens is
            // closed again without its structure being checked or changed.
            CodeBase.Data4 dbTemp = new CodeBase.Data4();
            CodeBase.Field4info fld = new CodeBase.Field4info(ref cb);
            CodeBase.Tag4info tag = new CodeBase.Tag4info(cb);

            //JoB
            dbTemp.open(ref cb, "PP4_REPORT_JOBS");

            if (cb.errorCode != 0) {
                // Clears the error left by the failed open before the fields are built and the
                // table is created.
                cb.errorCode = 0;

                fld.add("JOB_ID", 'N', 10, 0, 1);
                fld.add("NAME", 'W', 200, 0, 1);
                fld.add("DESC", 'W', 400, 0, 1);
                fld.add("TYPE", 'N', 1, 0, 1);

                fld.add("ENABLE", 'N', 1, 0, 1);

                fld.add("ALL_USERS", 'N', 1, 0, 1);
                fld.add("HAS_EXLUDE", 'N', 1, 0, 1);
                fld.add("ALL_FLD", 'N', 1, 0, 1);

                fld.add("GEN_IVAL", 'N', 1, 0, 1);
                fld.add("GEN_TIME", 'C', 4, 0, 1);
                fld.add("GEN_END", 'C', 4, 0, 1);
                fld.add("GEN_RPT", 'N', 2, 0, 1);
                fld.add("GEN_DAYS", 'C', 7, 0, 1);
                fld.add("GEN_LAST", 'C', 15, 0, 1);

                fld.add("SND_TYPE", 'N', 1, 0, 1);
                fld.add("SND_FROM", 'C', 100, 0, 1);
                fld.add("SND_TO", 'C', 1000, 0, 1);
                fld.add("SUBJECT", 'W', 400, 0, 1);
                fld.add("BODY", 'W', 2000, 0, 1);

                fld.add("NOPT_1", 'N', 1, 0, 1);
                fld.add("NOPT_2", 'N', 1, 0, 1);
                fld.add("LOPT_1", 'N', 10, 0, 1);
                fld.add("LOPT_2", 'N', 10, 0, 1);
                fld.add("SOPT_1", 'C', 100, 0, 1);
                fld.add("SOPT_2", 'C', 100, 0, 1);

                fld.add("FOLDER_ID", 'N', 10, 0, 1);

                fld.add("C_DATE", 'C', 15, 0, 1);
                fld.add("C_USER", 'W', 100, 0, 1);
                fld.add("LM_DATE", 'C', 15, 0, 1);
                fld.add("LM_USER", 'W', 100, 0, 1);

                tag = new CodeBase.Tag4info(cb);
                // The primary-key tag indexes JOB_ID, which FOLDER_ID and the JOB_ID columns of
                // the three child tables refer to.
                tag.add("TAG_PK", "JOB_ID", "", 20, 0);
                tag.add("TAG_TYPE", "TYPE", "", 0, 0);
                tag.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

                dbTemp.create(ref cb, "PP4_REPORT_JOBS", ref fld, ref tag);

                // A create that does not leave a valid table ends the method with false, and the
                // remaining tables are not attempted. Tables created before that point stay in
                // place.
                if (dbTemp.isValid() == 0) {
                    return false;
                }
            }

            dbTemp.close();

            //Job User
            dbTemp = new CodeBase.Data4();
            fld = new CodeBase.Field4info(ref cb);
            tag = new CodeBase.Tag4info(cb);

            // One row per user entry of a job, with USER_TYPE, USER_PATH and USER_ID. The GEN_*
            // columns repeat the schedule fields of the job table, and GEN_CUST and CUST_ONLY sit
            // beside them.
            dbTemp.open(ref cb, "PP4_REPORT_JOB_USERS");

            if (cb.errorCode != 0) {
                cb.errorCode = 0;

                fld = new CodeBase.Field4info(ref cb);

                fld.add("JOB_ID", 'N', 10, 0, 1);

                fld.add("USER_TYPE", 'N', 1, 0, 1);
                fld.add("USER_PATH", 'W', 1000, 0, 1);
                fld.add("USER_ID", 'N', 10, 0, 1);
                fld.add("CUST_ONLY", 'N', 1, 0, 1);

                fld.add("GEN_CUST", 'N', 1, 0, 1);
                fld.add("GEN_IVAL", 'N', 1, 0, 1);
                fld.add("GEN_TIME", 'C', 4, 0, 1);
                fld.add("GEN_END", 'C', 4, 0, 1);
                fld.add("GEN_RPT", 'N', 2, 0, 1);
                fld.add("GEN_DAYS", 'C', 7, 0, 1);
                fld.add("GEN_LAST", 'C', 15, 0, 1);

                tag = new CodeBase.Tag4info(cb);
                // Unlike the job table, TAG_PK here takes 0 as its fourth argument, because many
                // user rows can share one JOB_ID.
                tag.add("TAG_PK", "JOB_ID", "", 0, 0);
                tag.add("TAG_USER", "USER_ID", "", 0, 0);

                dbTemp.create(ref cb, "PP4_REPORT_JOB_USERS", ref fld, ref tag);

                if (dbTemp.isValid() == 0) {
                    return false;
                }
            }

            dbTemp.close();

            //Excludes
            dbTemp = new CodeBase.Data4();
            fld = new CodeBase.Field4info(ref cb);
            tag = new CodeBase.Tag4info(cb);

            // Same user columns as the user table but with no schedule; read alongside the
            // HAS_EXLUDE column of the job table.
            dbTemp.open(ref cb, "PP4_REPORT_JOB_EXCLUDE");

            if (cb.errorCode != 0) {
                cb.errorCode = 0;

                fld = new CodeBase.Field4info(ref cb);

                fld.add("JOB_ID", 'N', 10, 0, 1);

                fld.add("USER_TYPE", 'N', 1, 0, 1);
                fld.add("USER_PATH", 'W', 1000, 0, 1);
                fld.add("USER_ID", 'N', 10, 0, 1);

                tag = new CodeBase.Tag4info(cb);
                tag.add("TAG_PK", "JOB_ID", "", 0, 0);
                tag.add("TAG_USER", "USER_ID", "", 0, 0);

                dbTemp.create(ref cb, "PP4_REPORT_JOB_EXCLUDE", ref fld, ref tag);

                if (dbTemp.isValid() == 0) {
                    return false;
                }
            }

            dbTemp.close();

            //Folders
            dbTemp = new CodeBase.Data4();
            fld = new CodeBase.Field4info(ref cb);
            tag = new CodeBase.Tag4info(cb);

            // Links a job to folders by FOLDER_ID, alongside the single FOLDER_ID and the ALL_FLD
            // column of the job table.
            dbTemp.open(ref cb, "PP4_REPORT_JOB_FOLDERS");

            if (cb.errorCode != 0) {
                cb.errorCode = 0;

                fld = new CodeBase.Field4info(ref cb);

                fld.add("JOB_ID", 'N', 10, 0, 1);
                fld.add("FOLDER_ID", 'N', 10, 0, 1);

                tag = new CodeBase.Tag4info(cb);
                tag.add("TAG_PK", "JOB_ID", "", 0, 0);
                tag.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

                dbTemp.create(ref cb, "PP4_REPORT_JOB_FOLDERS", ref fld, ref tag);

                if (dbTemp.isValid() == 0) {
                    return false;
                }
            }

            dbTemp.close();

            // Reached only when all four tables either opened or were created validly.
            return true;
        }

        public override void DisposeEx()
        {
            if (g_taskpad != null)
                g_taskpad.Dispose();
            // The fields are set to null after disposing so a later DisposeEx does not dispose
            // them twice and GetDefaultTaskpad builds a new control.
            g_taskpad = null;

            if (g_tasklist != null)
                g_tasklist.Dispose();
            g_tasklist = null;
        }
	}
}
