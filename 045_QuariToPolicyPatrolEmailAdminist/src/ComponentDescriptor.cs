/*
 * Describes a component named "Users" to the host framework: its identity strings, license state,
 * icons, wizard entry step, taskpad and the database tables it needs. The constructor fills every
 * descriptor field once from fixed values and from the owning computer, and the read-only
 * overrides then hand those values back unchanged. The taskpad and component icon are built on
 * first request and cached in fields; DisposeEx releases the taskpad so a later request builds a
 * fresh one. CreateTableStructure opens or creates three CodeBase tables through the Code4 object
 * it is given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor:BaseComponentDescriptor
	{
		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "Users";
			g_filename = "PPE_USERS.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "User";
			g_desc = "Licensed users of the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{3C9D51E2-8A47-4F6B-B0E3-5D27A914C6F8}");
			g_createfolder = true;
			// The license flag is read from the computer once, here, so later license changes on
			// that computer are not seen by LicenseIsValid.
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(768, 548);
		}

		#region Variable Definitions
		
		private PP_Computer						g_computer				=null;
		private string							g_name					=null;
		private string							g_filename				=null;
		private string							g_version				=null;
		private string							g_copyright				=null;
		private string							g_type					=null;
		private string							g_desc					=null;
		private System.Guid						g_guid					=System.Guid.Empty;
		private bool							g_createfolder			=false;
		private bool							g_licenseisvalid		=false;

		private Image							g_componentimage		=null;
		private ucBaseTaskpad					g_taskpad				=null;
		
		/// <summary>
		/// The wizard's size is set by the constructor (a size of 0 by 0 would open it with no
		/// room for its steps). Properties start at 750 by 540.
		/// </summary>
		private System.Drawing.Size				g_wizardsize			=new System.Drawing.Size(0,0);
		private System.Drawing.Size				g_propertysize			=new System.Drawing.Size(750,540);

		#endregion

		#region implementation of inherited BaseComponentDescriptor
	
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

		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				// Returns an empty array rather than null, so callers can loop over it with no
				// default subfolders created.
				PP_ChildFolder[] subFolders=new PP_ChildFolder[0];
				return subFolders;
			}
		}

		public override System.Drawing.Image ComponentIcon
		{		
			get
			{
				// The bitmap is loaded from the embedded resource on the first call only and the
				// same Image instance is returned afterwards.
				if(g_componentimage==null)
				{
					g_componentimage=Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Group Diversity 1.bmp"));
				}
				return g_componentimage;
			}
		}

		public override System.Drawing.Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, this loads a new Image from the resource on every call,
			// whatever Type is passed.
			return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call creates the taskpad; later calls return that same instance with
			// the handler it was built with, until DisposeEx clears it.
			if(g_taskpad==null)
				g_taskpad=new ucDefTaskpad(StatusbarEventHandler);

			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			return null;
		}
		
		/// <summary>
		/// The setter replaces the 768 by 548 size set in the constructor.
		/// </summary>
		public override System.Drawing.Size MinimumWizardSize		
		{
			get
			{
				return g_wizardsize;
			}
			set
			{
				g_wizardsize=value;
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
				g_propertysize=value;
			}
		}

		public override BaseUCWizard GetFirstWizardStep(string WizardName)
		{
			// WizardName must not be null, since Equals is called on it; "SKIPWELCOME" jumps
			// straight to ucImportStep1 without consulting the registry.
			if(WizardName.Equals("SKIPWELCOME"))
			{
				return new ucImportStep1();
			}
			// Otherwise the registry setting keyed by this component's file name decides whether
			// the welcome step ucImportStep0 is skipped.
			if(RegUtils.SkipWelcomStepInWizard(this.Filename))
			{
				return new ucImportStep1();
			}
			
			return new ucImportStep0();
		}

		public override BaseUCWizard GetFirstWizardStep()		
		{
			if(RegUtils.SkipWelcomStepInWizard(this.Filename))
			{
				return new ucImportStep1();
			}
			else
			return new ucImportStep0();

		}

		public override Control[] GetItemPropertyPages(string Type)
		{
			Control[] retVal=null;
			return retVal;
		}

		/// <summary>
		/// Each of the three tables is handled the same way: try to open it, and only if opening
		/// sets a nonzero error code, define its fields and tags and create it. Returns false as
		/// soon as one creation yields an invalid table, leaving any later tables untouched;
		/// returns true when all three were opened or created.
		/// </summary>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			#region Table PP4_USERS
			CodeBase.Data4			table=new CodeBase.Data4();
			CodeBase.Field4info		fields=new CodeBase.Field4info(ref cb);		
			CodeBase.Tag4info		tags=new CodeBase.Tag4info(cb);

			table.open(ref cb, "PP4_USERS");
			// A nonzero error code after open is taken to mean the table does not exist yet, so an
			// existing table is left as it is and no fields are changed.
			if(cb.errorCode!=0)
			{
				// The error code is cleared before creating, so the failed open does not carry
				// over into the create call.
				cb.errorCode=0;

				fields.add("USER_ID"				,(char)'N'				,10				,(int)0		,1);
				fields.add("NAME"				,(char)'W'				,200			,(int)0		,1);
				fields.add("NAME_HASH"			,(char)'N'				,15				,(int)0		,1);
				fields.add("NAME_AHASH"			,(char)'C'				,41				,(int)0		,1);
				fields.add("GUID"				,(char)'C'				,100			,(int)0		,1);
				fields.add("GUID_HASH"			,(char)'N'				,15				,(int)0		,1);
				fields.add("GUID_AHASH"			,(char)'C'				,41				,(int)0		,1);
				fields.add("TYPE"				,(char)'N'				,1				,(int)0		,1);
				fields.add("DOM_NAME"			,(char)'C'				,100			,(int)0		,1);
				fields.add("ACC_NAME"			,(char)'C'				,50				,(int)0		,1);
				fields.add("EMAIL"				,(char)'C'				,500			,(int)0		,1);
				fields.add("EMAIL_HASH"			,(char)'N'				,15				,(int)0		,1);
				fields.add("EMAIL_AHSH"			,(char)'C'				,41				,(int)0		,1);
				fields.add("HAS_WLDCRD"			,(char)'I'				,1				,(int)0		,1);
				fields.add("MAN_NAME"			,(char)'W'				,200			,(int)0		,1);
				fields.add("MAN_EMAIL"			,(char)'C'				,200			,(int)0		,1);				
				fields.add("PATH_TYPE"			,(char)'N'				,1				,(int)0		,1);
				fields.add("PATH"				,(char)'W'				,1000			,(int)0		,1);
				fields.add("PATH_HASH"			,(char)'N'				,15				,(int)0		,1);
				fields.add("PATH_AHASH"			,(char)'C'				,41				,(int)0		,1);
				fields.add("MBX_PATH"			,(char)'W'				,1000			,(int)0		,1);
				fields.add("MBX_SERVER"			,(char)'C'				,100			,(int)0		,1);
				fields.add("JUNKENABLE"			,(char)'N'				,1				,(int)0		,1);
				fields.add("FOLDER_ID"			,(char)'N'				,10				,(int)0		,1);
				fields.add("DATE_ADDED"			,(char)'C'				,15				,(int)0		,1);
				fields.add("ADDED_BY"			,(char)'W'				,100			,(int)0		,1);
		
				// The tag list is built fresh here, just before the tags are added for this table.
				tags=new CodeBase.Tag4info(cb);
				tags.add("TAG_PK"				,"USER_ID"								,""				,(short)0x14	,0);
				tags.add("TAG_TYPE"			,"TYPE"									,""				,(short)0		,0);
				tags.add("TAG_NAME"			,"NAME"									,""				,(short)0		,0);
				tags.add("TAG_NHSH"			,"NAME_HASH"							,""				,(short)0		,0);
				tags.add("TAG_EMAIL"			,"EMAIL"								,""				,(short)0		,0);
				tags.add("TAG_EHSH"			,"EMAIL_HASH"							,""				,(short)0		,0);
				tags.add("TAG_PHSH"			,"PATH_HASH"							,""				,(short)0		,0);
				tags.add("TAG_EAHSH"			,"EMAIL_AHSH"							,""				,(short)0		,0);
				tags.add("TAG_PAHSH"			,"PATH_AHASH"							,""				,(short)0		,0);

				table.create(ref cb, "PP4_USERS", ref fields, ref tags);
				if(table.isValid()==0)
				{
					return false;
				}
			}
			// Reached whether the table was opened or newly created, so the handle is closed
			// before the next table reuses the variables.
			table.close();
			#endregion

			#region Table PP4_USERS_PROXY
			// New Data4, field and tag objects are made so no field definitions from PP4_USERS
			// leak into this table.
			table=new CodeBase.Data4();
			fields=new CodeBase.Field4info(ref cb);		
			tags=new CodeBase.Tag4info(cb);
			
			table.open(ref cb, "PP4_USERS_PROXY");
			if(cb.errorCode!=0)
			{
				cb.errorCode=0;
				// Holds further email addresses per user, linked through USER_ID, with the same
				// hash and AHSH columns as PP4_USERS for lookups.
				fields.add("USER_ID"				,(char)'N'				,10				,(int)0		,1);
				fields.add("EMAIL_TYPE"			,(char)'N'				,1				,(int)0		,1);
				fields.add("EMAIL"				,(char)'C'				,200			,(int)0		,1);
				fields.add("EMAIL_HASH"			,(char)'N'				,15				,(int)0		,1);
				fields.add("EMAIL_AHSH"			,(char)'C'				,41				,(int)0		,1);

				tags=new CodeBase.Tag4info(cb);
				tags.add("TAG_PK"				,"USER_ID"				,""				,(short)0x0		,0);
				tags.add("TAG_TYPE"			,"EMAIL_TYPE"			,""				,(short)0		,0);
				tags.add("TAG_EMAIL"			,"EMAIL"				,""				,(short)0		,0);
				tags.add("TAG_EHSH"			,"EMAIL_HASH"			,""				,(short)0		,0);
				tags.add("TAG_EAHSH"			,"EMAIL_AHSH"			,""				,(short)0		,0);

				table.create(ref cb, "PP4_USERS_PROXY", ref fields,	ref tags);
				if(table.isValid()==0)
				{
					return false;
				}		
			}
			table.close();
			#endregion						

			#region Table PP4_AUTOLICENSE
			table=new CodeBase.Data4();
			fields=new CodeBase.Field4info(ref cb);		
			tags=new CodeBase.Tag4info(cb);

			table.open(ref cb, "PP4_AUTOLICENSE");
			if(cb.errorCode!=0)
			{
				cb.errorCode=0;
				fields.add("TYPE"			,(char)'N'				,1				,(int)0		,1);
				fields.add("SERVER"			,(char)'C'				,100			,(int)0		,1);
				fields.add("PATH"			,(char)'C'				,200			,(int)0		,1);
				fields.add("FAILED"			,(char)'N'				,1				,(int)0		,1);

				// This table is created with fields only and no tag list, so it has no index tags.
				table.create(ref cb, "PP4_AUTOLICENSE", ref fields);
				if(table.isValid()==0)
				{
					return false;
				}
			}
			table.close();
			#endregion

			return true;
		}

		public override bool HasParentComponent(out string ComponentName)
		{			
			// Always reports PPE_OPTIONS.DLL as the parent and returns true.
			ComponentName="PPE_OPTIONS.DLL";
			return true;
		}

		public override void DisposeEx()
		{
			// Disposes the cached taskpad and clears the field, so the next GetDefaultTaskpad call
			// creates a new one instead of returning a disposed control.
			if(g_taskpad!=null)
				g_taskpad.Dispose();
			g_taskpad=null;
		}

		#endregion
	}
}
