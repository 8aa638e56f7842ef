/*
 * Describes the "Folder Agents" component to the administration host: identity strings, icons from
 * embedded resources, wizard and property-page controls, a parent-component dependency and
 * creation of its database table. The constructor fills every descriptor field, taking the license
 * flag from the computer once. The icon and the taskpad are created on first use and cached, and
 * DisposeEx releases the taskpad so a later request builds a new one. CreateTableStructure builds
 * PP4_AGENTS only when opening the existing table fails.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Reflection;


using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;



using System.ComponentModel;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucBaseComponentDescriptor.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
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


		/// <summary>
		/// Stays null until ComponentIcon is first read, then holds the loaded bitmap for the life
		/// of this descriptor.
		/// </summary>
		private Image g_componentimage;


		/// <summary>
		/// Created by the first GetDefaultTaskpad call and cleared by DisposeEx.
		/// </summary>
		private ucBaseTaskpad g_taskpad;
        /// <summary>
        /// Both sizes start at 600 by 420 in the constructor and can be replaced by the host
        /// through the size properties.
        /// </summary>
        Size g_wizardsize;
        Size g_propertysize;		

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Folder Agents";
			g_filename = "PPE_AGENTS.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "Agents";
			g_desc = "Folder agents (filters and Bayesian training from Exchange folders) in the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{8E2B4C71-5D93-4F0A-B6E8-1C7A9D3F2E54}");
			g_createfolder = true;
			// The license state is read once here, so LicenseIsValid keeps reporting this value
			// even if the computer's license changes later.
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(600, 420);
			g_propertysize = new Size(600, 420);
		}
		
		/// <summary>
		/// Get the GUID of component
		/// </summary>
		public override Guid GUID
		{
			get
			{
				return this.g_guid;
			}
		}

		/// <summary>
		/// Get the Physical filename of component
		/// </summary>
		public override string Filename
		{
			get
			{
				return this.g_filename;
			}
		}

		/// <summary>
		/// Gets the Name of the component
		/// </summary>
		public override string Name
		{
			get
			{
				return this.g_name;
			}
		}

		public override string Copyright
		{
			get 
			{
				return this.g_copyright;
			}
		}

		public override string Version
		{
			get
			{
				return this.g_version;
			}
		}

		public override string Description
		{
			get 
			{
				return this.g_desc;
			}
		}

		public override string Type
		{
			get
			{
				return this.g_type;
			}
		}

		public override bool LicenseIsValid
		{
			get 
			{
				return this.g_licenseisvalid;
			}
		}

		public override bool CreateDefaultFolder
		{
			get
			{
				return this.g_createfolder;
			}
		}
		

		/// <summary>
		/// Returns no default sub folders.
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				// A new empty array is returned on each read, so no sub folders are created under
				// the default folder.
				return new PP_ChildFolder[0];
			}
		}

		public override Image ComponentIcon
		{
			get
			{
				if (this.g_componentimage == null)
				{
					// The resource name is namespace, folder and file name joined, and it must
					// match the embedded resource's manifest name exactly.
					this.g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().
						GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components." + 
						"Resources." + "Folder 1 Objects.bmp"));
				}

				return this.g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Every child folder type gets the same bitmap, and unlike ComponentIcon a new Image
			// is loaded on each call.
			return (Image.FromStream(Assembly.GetExecutingAssembly().
				GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components." + 
				"Resources." + "folder_16.bmp")));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, 
            PP_Component Component)
		{
			// The handler is only used on the first call; later calls return the cached taskpad
			// even if a different handler is passed, and Component is not used.
			if (this.g_taskpad == null)
			{
				this.g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}

			return this.g_taskpad;
		}

        public override System.Drawing.Size MinimumWizardSize
        {
            set { this.g_wizardsize = value; }
            get { return this.g_wizardsize; }            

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

		/// <summary>
		/// Return the first step of the Wizard
		/// </summary>
		/// <returns></returns>
		public override BaseUCWizard GetFirstWizardStep()
		{
            /*
             * Check in registry if Welcome screen should be skiped
             */
            if (RegUtils.SkipWelcomStepInWizard(Filename))
            {
                // Filename is passed to RegUtils.SkipWelcomStepInWizard; when it returns true the
                // wizard starts directly at ucStep1.
                return new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep1();
            }
            else
            {
                // Otherwise the wizard opens at the ucStep0 welcome step.
                return new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep0();
            }
            
		}

		/// <summary>
		/// Return an Array of Controls for the Prperty Pages
		/// </summary>
		/// <param name="Type"></param>
		/// <returns></returns>
		/// 

		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{
			Control[] FormtoReturn = null;

			// Four new controls are built on each call whatever Type is, in page order; ucStep1
			// doubles as the wizard's first real step, while the ucStep0 welcome step is not a
			// property page.
			FormtoReturn = new Control[4];

			FormtoReturn[0] = new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep1();
			FormtoReturn[1] = new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep2();
            FormtoReturn[2] = new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep3();
			FormtoReturn[3] = new QuariTo.PolicyPatrol.Email.Administration.Components.ucStepModified();
		
			
			return FormtoReturn;
		}


		/// <summary>
		/// Create the tables in the database and create Default Folders if any
		/// </summary>
		/// <param name="cb"></param>
		/// <returns></returns>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			CodeBase.Data4 d = new CodeBase.Data4();
			CodeBase.Field4info f = new CodeBase.Field4info(ref cb);
			CodeBase.Tag4info t = new CodeBase.Tag4info(cb);

			/* Check if the table exists first */
			d.open(ref cb, "PP4_AGENTS");

			/* Check again if the table was opened succesfully */
			if (cb.errorCode != 0)
			{
				/* Clear the error code if that was it */
				cb.errorCode = 0;

				// A failed open leaves cb.errorCode non-zero; it is cleared above before the 23
				// fields are defined, and their order here is the record layout of the new table.
				f.add("AGENT_ID", 'N', 10, 0, 1);
				f.add("NAME", 'W', 200, 0, 1);
				f.add("DESC", 'W', 400, 0, 1);
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("ENABLE", 'N', 1, 0, 1);
				f.add("GUID", 'C', 100, 0, 1);
				f.add("PATH", 'C', 200, 0, 1);
				f.add("DISP_PATH", 'C', 200, 0, 1);
				f.add("ADD_SENDER", 'N', 1, 0, 1);
				f.add("SENDER_ID", 'N', 10, 0, 1);
				f.add("ADD_RECIP", 'N', 1, 0, 1);
				f.add("RECIP_ID", 'N', 10, 0, 1);
				f.add("BAYESIAN",'N',1,0,1);
				f.add("AUTO_DEL",'N',1,0,1);
				f.add("ARCHIVE",'N',1,0,1);
				f.add("ARCHIVE_ID",'N',10,0,1);
				f.add("OPT_1",'N',10,0,1);
				f.add("OPT_2",'N',10,0,1);
				f.add("FOLDER_ID", 'N', 10, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
				f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);

				// A fresh Tag4info replaces the one made at the start before the four index tags
				// are added.
				t = new CodeBase.Tag4info(cb);
				// TAG_PK indexes AGENT_ID, and the other tags index GUID, TYPE and FOLDER_ID for
				// lookups by those columns.
				t.add("TAG_PK", "AGENT_ID", "", 20, 0);
				t.add("TAG_GUID", "GUID", "", 0, 0);
				t.add("TAG_TYPE", "TYPE", "", 0, 0);
				t.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				d.create(ref cb, "PP4_AGENTS", ref f, ref t);
				// If the created table is not valid, false is returned.
				if (d.isValid() == 0)
				{
					return false;
				}
			}

			// Reached both when the table already existed and after a successful create, so the
			// handle is closed on either path before true is returned.
			d.close();
			return true;
		}

		/// <summary>
		/// DLL's that the component cannot run without
		/// </summary>
		/// <param name="ComponentName">Name of component</param>
		/// <returns>true for success else false</returns>
		public override bool HasParentComponent(out string ComponentName)
		{
			// Names PPE_ANTISPAM.DLL as the component this one cannot run without, and the method
			// always returns true.
			ComponentName = "PPE_ANTISPAM.DLL";
			return true;
		}

		/// <summary>
		/// Release any componenets
		/// </summary>
		public override void DisposeEx()
		{
			if (this.g_taskpad != null)
			{
				this.g_taskpad.Dispose();
			}

			// The reference is cleared after disposing so the next GetDefaultTaskpad call builds a
			// new taskpad.
			this.g_taskpad = null;
		}
	}
}
