/*
 * Describes one administration component to the code that loads it: fixed identity strings and
 * GUID, a license flag read from the owning computer once at construction, icons decoded from
 * embedded bitmaps, the wizard and property-page controls, and the CodeBase tables the component
 * keeps its data in. The taskpad and tasklist are built on first request and cached, and DisposeEx
 * disposes and clears them so the next request builds new ones. CreateTableStructure builds each
 * table only when opening it fails, so calling it again leaves existing tables as they are.
 */
#region Using directives

using System.Reflection;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor: BaseComponentDescriptor
	{
		#region Internal Declarations
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer g_computer;
		private string g_name;
                private string g_filename;
		private string g_version;
		private string g_copyright;
		private string g_type;
		private string g_desc;
		private System.Guid g_guid;
		private bool g_createfolder;
		/// <summary>
		/// Captured once in the constructor, so later changes to the computer's license state are
		/// not seen by this instance.
		/// </summary>
		private bool g_licenseisvalid;
		private System.Drawing.Image g_componentimage;
		/// <summary>
		/// Cached controls, null until the first GetDefaultTaskpad or GetDefaultTasklist call and
		/// set back to null by DisposeEx.
		/// </summary>
		private ucBaseTaskpad g_taskpad = null;
		private ucBaseTasklist g_tasklist = null;
		/// <summary>
		/// Start at the constructor defaults (768x548 and 768x600); the setters replace them for
		/// this instance only.
		/// </summary>
		private System.Drawing.Size g_wizardsize;
		private System.Drawing.Size g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Monitoring Folders";
			g_filename = "PPE_FOLDERS.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "Monitor";
			g_desc = "Monitoring (quarantine) folders of the Policy Patrol Email Server Version 5.0";
			g_guid = new System.Guid("{0161CF7A-A75C-4D33-B601-C08250D725B9}");
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new System.Drawing.Size(768, 548);
			g_propertysize = new System.Drawing.Size(768, 600);
		}

		public override System.Guid GUID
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

		public override QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				// Returns a new empty array on each call, so no subfolders are requested under the
				// default folder.
				return new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ChildFolder[] 
				{
				};
			}
		}

		public override System.Drawing.Image ComponentIcon
		{
			get
			{
				// Decoded from the embedded bitmap on first access only; later calls return the
				// same Image object.
				if (g_componentimage == null)
				{
					g_componentimage = System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email Inbox Spam.bmp"));
				}
				return g_componentimage;
			}
		}
		
		public override System.Drawing.Image ChildFolderIcon(string Type)
		{
			// Type is ignored, so every child folder type gets the same icon, and each call
			// decodes a new Image.
			return System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad GetDefaultTaskpad(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler, QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Component Component)
		{
			// The handler only matters on the first call; later calls return the cached taskpad
			// built with the first handler. Component is not used.
			if (g_taskpad == null) 
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}
			return g_taskpad;
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist GetDefaultTasklist(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateExEventHandler StatusbarEventHandler, QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder)
		{
			// As with the taskpad, only the first handler is used and Folder is ignored.
			if (g_tasklist == null) 
			{
				g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			}
			return g_tasklist;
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
				g_propertysize =  value;
			}
		}
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetFirstWizardStep()
		{
			// When RegUtils reports true for this component's filename, the wizard begins at
			// ucStep1 and ucStep0 is never shown.
			if (QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.SkipWelcomStepInWizard(this.Filename) == true) 
			{
				return new ucStep1();
			} 
			else 
			{
				return new ucStep0();
			}
		}
		
		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{
			// Type is ignored; each call builds six new controls: wizard steps 1 to 4 followed by
			// the security and modified pages.
			System.Windows.Forms.Control[] uc = null;
			uc = new System.Windows.Forms.Control[6];
			uc[0] = new ucStep1();
			uc[1] = new ucStep2();
			uc[2] = new ucStep3();
			uc[3] = new ucStep4(); 
			uc[4] = new ucStepMonitorSecurity();
			uc[5] = new ucStepModified();
			return uc;
		}

		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			CodeBase.Data4 data;
			CodeBase.Field4info field;
			CodeBase.Tag4info tag;
			data = new CodeBase.Data4();
			field = new CodeBase.Field4info(ref cb);
			tag = new CodeBase.Tag4info(cb);
			// A non-zero errorCode after open is taken to mean the table is absent; it is cleared
			// before the fields are defined.
			data.open(ref cb, "PP4_MONITOR_FOLDERS");
			if (cb.errorCode != 0) // file does not exist
			{
				cb.errorCode = 0;
				// MONITOR_ID is indexed by TAG_PK below; TYPE and FOLDER_ID get their own indexes.
				field.add("MONITOR_ID",'N',10,0,0x01);
				field.add("NAME",'W',200,0,0x01);
				field.add("DESC",'W',400,0,0x01);
				field.add("TYPE",'N',1,0,0x01);
				field.add("PATH",'C',500,0,0x01);
				field.add("AUTOCLEAN",'N',1,0,0x01);
				field.add("AUTO_SPAN",'C',15,0,0x01);
				field.add("ACTION",'N',1,0,0x01);
				field.add("MOVETO_ID",'N',10,0,0x01);
				field.add("NOT_FROM",'C',100,0,0x01);
				field.add("NOT_SND",'N',1,0,0x01);
				field.add("SND_ID",'N',10,0,0x01);
				field.add("NOT_SNM",'N',1,0,0x01);
				field.add("SNM_ID",'N',10,0,0x01);
                field.add("NOT_ADM",'N',1,0,0x01);
                field.add("ADM_ID",'N',10,0,0x01);
                field.add("NOT_OTH",'N',1,0,0x01);
                field.add("OTH_ID",'N',10,0,0x01);
                field.add("OTH_EMAIL",'C',100,0,0x01);
				field.add("NOT_RCP",'N',1,0,0x01);
				field.add("RCP_ID",'N',10,0,0x01);
				field.add("NOT_RCM",'N',1,0,0x01);
				field.add("RCM_ID",'N',10,0,0x01);
				field.add("DELIV_CONF",'N',1,0,0x01);
				field.add("DELIV_MSG",'W',1000,0,0x01);
				field.add("MOVE_CONF",'N',1,0,0x01);
				field.add("MOVE_MSG",'W',1000,0,0x01);
				field.add("DEL_CONF",'N',1,0,0x01);
				field.add("DEL_MSG",'W',1000,0,0x01);
				field.add("FOLDER_ID",'N',10,0,0x01);
				field.add("C_DATE",'C',15,0,0x01);
				field.add("C_USER",'W',100,0,0x01);
				field.add("LM_DATE",'C',15,0,0x01);
				field.add("LM_USER",'W',100,0,0x01);

				// A fresh Tag4info replaces the one made before open, so the table is created with
				// just these three tags.
				tag = new CodeBase.Tag4info(cb);
				tag.add("TAG_PK","MONITOR_ID","",20,0x00);
				tag.add("TAG_TYPE","TYPE","",0,0x00);
				tag.add("TAG_FOLDER","FOLDER_ID","",0,0x00);
				data.create(ref cb, "PP4_MONITOR_FOLDERS", ref field, ref tag);
				// If the created table is not valid, the method returns false at once and the
				// rights table is never attempted.
				if (data.isValid() == 0)
				{
					return false;
				}
			}
			// Reached both when the table already existed and when it was just created.
			data.close();

			// Same open-or-create pattern for the rights table, with RIGHT_ID as the primary key
			// and indexes on FOLDER_ID and USER_ID.
			data = new CodeBase.Data4();
			field = new CodeBase.Field4info(ref cb);
			tag = new CodeBase.Tag4info(cb);
			data.open(ref cb, "PP4_MONITOR_RIGHTS");
			if (cb.errorCode != 0) // file does not exist
			{
				cb.errorCode = 0;
				field.add("RIGHT_ID",'N',10,0,0x01);
				field.add("FOLDER_ID",'N',10,0,0x01);
				field.add("USER_ID",'N',10,0,0x01);
				field.add("USER_TYPE",'N',1,0,0x01);
				field.add("RIGHTS",'C',50,0,0x01);

				tag = new CodeBase.Tag4info(cb);
				tag.add("TAG_PK","RIGHT_ID","",20,0x00);
				tag.add("TAG_FOLDER","FOLDER_ID","",0,0x00);
				tag.add("TAG_USER","USER_ID","",0,0x00);
				data.create(ref cb, "PP4_MONITOR_RIGHTS", ref field, ref tag);
				if (data.isValid() == 0)
				{
					return false;
				}
			}
			data.close();
			// True only when both tables either opened or were created valid.
			return true;
		}

		/// <summary>
		/// After this, the next GetDefaultTaskpad or GetDefaultTasklist call constructs a new
		/// control instead of returning the disposed one.
		/// </summary>
		public override void DisposeEx()
		{
			if (g_taskpad != null)
			{
				g_taskpad.Dispose();
			}	
			g_taskpad = null;
			if (g_tasklist != null)
			{
				g_tasklist.Dispose();
			}	
			g_tasklist = null;
		}

		#endregion
	}
}
