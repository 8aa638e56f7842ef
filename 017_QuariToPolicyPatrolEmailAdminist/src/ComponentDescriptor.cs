using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// ComponentDescriptor Class.
	/// This class holds the version information of the component and should be located in the component DLL.
	/// This class is used by the component loader to check the version and load the component.
    /// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		#region Member Variables
		private PP_Computer g_computer = null;


		private System.Guid g_guid = new System.Guid("A38A49A8-E4CA-4f11-B2A4-CFCAA42870A2");
		private string g_name = "DiskStorage";
		private string g_filename = null;
		private string g_version = "5.1.28.29046";
		private string g_copyright = "Copyright © 1998-2005 QuariTo";
		private string g_type = ""; //empty if component is not licensed, type number when the component is licensed
		private string g_desc = "";

		private bool g_createfolder = false;
		private bool g_licenseisvalid = false;

        private Image g_componentimage = null;
        private ucBaseTaskpad g_taskpad = null;

        private Size g_wizardsize = new Size(768, 548);
        private Size g_propertysize = new Size(768, 600);
		#endregion

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_filename = "PPE_BACKUP.DLL";
			g_desc = "Archives the mail of the Policy Patrol Email Server Version 5.0 in a SQL Server database";
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense;
			if (g_licenseisvalid)
				g_type = ((int)Computer.LicenseType).ToString();
		}

		#region Public Properties
		public override System.Guid GUID {
			get {
				return g_guid;
			}
		}

		public override string Filename {
			get {
				return g_filename;
			}
		}
		public override string Name {
			get {
				return g_name;
			}
		}
		public override string Copyright {
			get {
				return g_copyright;
			}
		}	
		public override string Version {
			get {
				return g_version;
			}
		}
		public override string Description {
			get {
				return g_desc;
			}
		}
		public override string Type {
			get {
				return g_type;
			}
		}
		public override bool LicenseIsValid {
			get {
				return g_licenseisvalid;
			}
        }
		public override bool CreateDefaultFolder {
			get {
				return g_createfolder;
			}
		}
        /// <summary>
        /// Sub child folders that will automatically be created with the main folder
        /// </summary>
        public override PP_ChildFolder[] CreateDefaultSubFolders
        {
            get { return new PP_ChildFolder[0]; }
        }
		public override System.Drawing.Image ComponentIcon {
			get {
				// The icon is loaded from the assembly resource once and then cached for later
				// calls.
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Data Blue Check.bmp"));
				return g_componentimage;
			}
		}
		/// <summary>
		/// Unlike ComponentIcon, a new Image is read from the resource on every call and Type is
		/// ignored.
		/// </summary>
		public override Image ChildFolderIcon(string Type) {
            return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));           
		}
		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
            // The task pad is made once, using the handler from the first call; later handlers and
            // Component are ignored.
            if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            return g_taskpad;
		}
		public override Size MinimumWizardSize {
			get { return g_wizardsize; }
			set {g_wizardsize = value;}
		}
		public override Size MinimumPropertiesSize {
			get { return g_propertysize; }
			set {g_propertysize = value;}
		}
		public override BaseUCWizard GetFirstWizardStep() {
            return null;
		}
		/// <summary>
		/// Only the "COND" type gets property pages; any other type, or null, gets an empty array.
		/// </summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			Control[] p = new Control[0];
			switch (Type) {
				case "COND":
                p = new Control[] { new ucStep_Users(), new ucStep_Cond1(), new ucStep_Cond2(), new ucStepModified() };
				break;
			}
			return p;
		}
		public override bool HasParentComponent(out string ComponentName)
		{
			ComponentName = "";
			return false;
		}
		#endregion


		#region Public Functions
		public override void DisposeEx()
		{
			// Setting the field to null lets GetDefaultTaskpad build a fresh task pad after
			// disposal.
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
		}
		/// <summary>
		/// Creates any of the two archive tables that do not open, and returns false only when a
		/// create fails; tables that already exist are left unchanged.
		/// </summary>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			//we know the check for a component of this type has failed if we reach this point, need to create the required structure to get it going

            CodeBase.Data4 d = new CodeBase.Data4();
            // These first Data4, Field4info and Tag4info objects are replaced before each table is
            // checked.
            CodeBase.Field4info f = new CodeBase.Field4info(ref cb);
            CodeBase.Tag4info t = new CodeBase.Tag4info(cb);


            //verify PP4_ARCHIVE_CONDITIONS structure
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
			// If the open fails, cb.errorCode stays non-zero and is taken to mean the table does
			// not exist yet, so it is created below.
			d.open(ref cb, "PP4_ARCHIVE_CONDITIONS");
            if (cb.errorCode != 0)
			{

				//create the table and clear the open error first
				cb.errorCode = 0;


				f = new CodeBase.Field4info(ref cb);
				f.add("IS_EXCEPT", 'N', 1, 0, 1);
				f.add("COND", 'N', 3, 0, 1);
				// Conditions are kept as COND_DATA text of up to 1000 characters, with COND as a
				// three-digit number.
				f.add("COND_DATA", 'W', 1000, 0, 1);

				t = new CodeBase.Tag4info(cb);
                t.add("TAG_TYPE", "IS_EXCEPT", "", 0, 0);
                t.add("TAG_COND", "COND", "", 0, 0);


				// The table is created with the fields and tags just added; the earlier f and t
				// objects made before the open are not used.
				d.create(ref cb, "PP4_ARCHIVE_CONDITIONS", ref f, ref t);
				// A zero from isValid means the create did not give a usable table, so the method
				// stops before touching the users table.
				if (d.isValid() == 0)
				{
					//there is a serious error, cannot go on!! or it will bring down everything!!
					return false;
				}
			}
            // The handle is closed whether the table was opened or just created, so the next table
            // can reuse d.
            d.close();


            //verify PP4_ARCHIVE_USERS structure
            d = new CodeBase.Data4();
            f = new CodeBase.Field4info(ref cb);
            t = new CodeBase.Tag4info(cb);
            d.open(ref cb, "PP4_ARCHIVE_USERS");
            if (cb.errorCode != 0)
            {
                //create the table and clear the open error first
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // USER_ID allows up to 10 digits and is the key the TAG_PK tag is built on.
                f.add("USER_ID", 'N', 10, 0, 1);
                f.add("USER_TYPE", 'N', 1, 0, 1);
                f.add("USER_PATH", 'W', 1000, 0, 1);
                f.add("USER_EMAIL", 'C', 200, 0, 1);

                t = new CodeBase.Tag4info(cb);
                t.add("TAG_PK", "USER_ID", "", 0, 0);       //this is the actual unique tag!!
                t.add("TAG_EMAIL", "USER_EMAIL", "", 0, 0); //this is not a unique tag!! a user can have multiple known email addresses

                d.create(ref cb, "PP4_ARCHIVE_USERS", ref f, ref t);
                if (d.isValid() == 0)
                {
                    //there is a serious error, cannot go on!! or it will bring down everything!!
                    return false;
                }
            }
            d.close();


            //all ok, return true
			return true;
		}
		#endregion
	}
}
