// ***********************************************************
// the component descriptor class contains the reuired information
// for the administration GUI
// ***********************************************************

using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary for ComponentDescriptor.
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
		private Image g_componentimage;                
		private ucBaseTaskpad g_taskpad;
		private ucBaseTasklist g_tasklist;		
		private System.Drawing.Size g_wizardsize;
		private System.Drawing.Size g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Events";
			g_filename = "PPE_EVENTS.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "Events";
			g_desc = "Events of the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{6B1E4F27-93C5-4D0A-8E72-1F5A3C9D4B60}");
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new System.Drawing.Size(600, 420);
			g_propertysize = new System.Drawing.Size(600, 420);
		}

		/// <summary>
		/// return the component GUID
		/// </summary>
		public override Guid GUID
		{
			get {return this.g_guid;}
		}
		
		/// <summary>
		/// return the filename of the component
		/// </summary>
		public override string Filename
		{
			get {return this.g_filename;}
		}

		/// <summary>
		/// return the name of the component
		/// </summary>
		public override string Name
		{
			get {return this.g_name;}
		}

		/// <summary>
		/// return the copyright string of the component
		/// </summary>
		public override string Copyright
		{
			get {return this.g_copyright;}
		}

		/// <summary>
		/// return the version information string of the component
		/// </summary>
		public override string Version
		{
			get {return this.g_version;}
		}

		/// <summary>
		/// return the description string of the component
		/// </summary>
		public override string Description
		{
			get {return this.g_desc;}
		}

		/// <summary>
		/// return the type of the component
		/// </summary>
		public override string Type
		{
			get {return this.g_type;}
		}

		/// <summary>
		/// return true if the license information of the component is valid
		/// </summary>
		public override bool LicenseIsValid
		{
			get {return this.g_licenseisvalid;}
		}

		/// <summary>
		/// return true when the component requires a folder creation during
		/// the wizard step - otherwise flase
		/// </summary>
		public override bool CreateDefaultFolder
		{
			get {return this.g_createfolder;}
		}

		/// <summary>
		/// return the definition of default folders for the component
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			// An empty array rather than null, so callers can loop over the result without a null
			// check.
			get {return new PP_ChildFolder[0];}
		}

		/// <summary>
		/// return the componenet icon image
		/// </summary>
		public override Image ComponentIcon
		{
            get 
			{
				// The bitmap is loaded once and cached in g_componentimage, so every later call
				// returns the same Image object.
				if (this.g_componentimage == null)
				{
					this.g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Window Information.bmp"));				
				}
				return this.g_componentimage;
			}
		}

		/// <summary>
		/// return the icon image for a specific child folder for the current component
		/// </summary>
		/// <param name="Type">the type of the child folder</param>
		public override Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, this is not cached: every call builds a new Image for any
			// Type, and the caller owns it.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		/// <summary>
		/// return an instance of an default taskpad object
		/// </summary>
		/// <param name="StatusbarEventHandler">event handler for statusbar functionality</param>
		/// <param name="Component">the current component object</param>
		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component) 
		{
			// The Component argument is not used; only the statusbar handler is passed to the
			// taskpad.
			return new ucDefTaskpad(StatusbarEventHandler);
	    }

		/// <summary>
		/// return the size of the wizard windows component
		/// </summary>
		public override Size MinimumWizardSize
		{
            get 
			{ 
				return this.g_wizardsize;
			}
			set
			{
				this.g_wizardsize = value;
			}
        }

		/// <summary>
		/// return the size of the properties windows component
		/// </summary>
        public override Size MinimumPropertiesSize
		{
			get
			{
				return this.g_propertysize;
			}
			set
			{
				this.g_propertysize = value;
			}
        }

		/// <summary>
		/// return an instance of the first step of the optional wizard
		/// </summary>
		public override BaseUCWizard GetFirstWizardStep() 
		{
            // Null means this component has no wizard steps.
            return null;
        }
    
		/// <summary>
		/// returns an array of controls that represents the componenets property pages
		/// for a given child folder type
		/// </summary>
		/// <param name="Type">the type of the child folder</param>
		public override Control[] GetItemPropertyPages(string Type)
		{
			// Null rather than an empty array for every Type, so callers must check for null
			// before using the result.
			return null;
		}

		/// <summary>
		/// create the default table structure for the component
		/// </summary>
		/// <param name="cb">the related component folder</param>
		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 obj_data = new Data4();				
			Field4info obj_fields = new Field4info(ref cb);
			Tag4info obj_tags = new Tag4info(cb);

			// A failed open is read as a missing table: the error code is reset and the table is
			// built, while an existing table is left as it is.
			obj_data.open(ref cb,"PP4_MSGEVENTS");
			if (cb.errorCode != 0)
			{
				// The error code is cleared first so the earlier open failure does not make the
				// create below look as if it failed.
				cb.errorCode = 0;
				obj_fields.add("SORT_ID",'N',10,0,1);
				// DATE is an 8-byte binary field; the DATEYEAR to DATESEC fields below hold the
				// same moment split into numbers.
				obj_fields.add("DATE",'B',8,0,1);
				obj_fields.add("DATEYEAR",'N',4,0,1);
				obj_fields.add("DATEMONTH",'N',2,0,1);
				obj_fields.add("DATEDAY",'N',2,0,1);
				obj_fields.add("DATEHOUR",'N',2,0,1);
				obj_fields.add("DATEMIN",'N',2,0,1);
				obj_fields.add("DATESEC",'N',2,0,1);
				obj_fields.add("EVENTCODE",'N',5,0,1);
				obj_fields.add("EVENTTYPE",'N',5,0,1);
				obj_fields.add("EVENTDA1",'C',100,0,1);
				obj_fields.add("EVENTDA2",'C',100,0,1);
				obj_fields.add("EVENTDA3",'C',100,0,1);
				obj_fields.add("EVENTDN1",'N',10,0,1);
				obj_fields.add("EVENTDN2",'N',10,0,1);
				obj_fields.add("EVENTDN3",'N',10,0,1);
				obj_fields.add("ISERROR",'N',1,0,1);
				obj_fields.add("ERROR",'C',100,0,1);
				obj_data.create(ref cb,"PP4_MSGEVENTS",ref obj_fields);
				// If create fails, false is returned before any rows are written.
				if (obj_data.isValid() == 0)
				{
					return false;
				}
				Field4 obj_sortid = new Field4(obj_data,"SORT_ID");
				Field4 obj_date= new Field4(obj_data,"DATE");
				// The table is locked once for all 2000 appends and unlocked after the loop,
				// instead of once per row.
				obj_data.lockAll();
				// Each pass appends one blank row: 2000 passes give 2000 rows, and only SORT_ID
				// and DATE are set.
				for(int i=0;i<2000;i++)
				{
					obj_data.appendStart();
					obj_data.blank();
					// Only the first row gets SORT_ID 2; the other 1999 rows get 0.
					if (i == 0)
					{
						obj_sortid.assignInt(2);					
					}
					else
					{
						obj_sortid.assignInt(0);					
					}
					obj_date.assignInt(0);
					obj_data.append();
				}
				obj_data.unlock();
			}
			// Close runs on both the create path and the existing-table path; only a failed create
			// returns before it.
			obj_data.close();
			// True also when the table already existed and nothing was created.
			return true;
		}
		
		
		/// <summary>
		/// implements the clean up code of the componenet, i.e. deleting taskpad, 
		/// taskbar, and tasklist pointers
		/// </summary>
		public override void DisposeEx()
		{
			// Each field is set to null even when it was already null, so calling DisposeEx twice
			// does not dispose anything twice.
			if (this.g_taskpad != null)
			{
				this.g_taskpad.Dispose();
			}
			this.g_taskpad = null;
			if (this.g_tasklist != null)
			{
				this.g_tasklist.Dispose();
			}
			this.g_tasklist = null;
		}
	}
}
