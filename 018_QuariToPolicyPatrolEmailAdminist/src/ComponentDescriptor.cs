/*
 * Describes the spam-category component to the administration host: fixed identity values, a
 * license flag copied from the owning computer, icons read from embedded bitmaps, the first wizard
 * page, the property pages, and the PP4_ASCATEGORIES table that holds the component's rows.
 * CreateTableStructure opens that table, and only when the open reports an error does it define
 * the columns and tags and create the table. ucStep3 later appends rows to it using the same
 * column names. Most other members return values set once in the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : BaseComponentDescriptor
	{
        #region Definitions
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer		g_computer;
		private String																	g_name;
		private String																	g_filename;
		private String																	g_version;
		private String																	g_copyright;
		private String																	g_type;
		private String																	g_desc;
		private Guid																	g_guid;
		private Boolean																	g_createfolder;
		/// <summary>
		/// Read from Computer.HasValidLicense once, in the constructor. LicenseIsValid returns this
		/// copy, so a license change on the computer after construction is not seen here.
		/// </summary>
		private Boolean																	g_licenseisvalid;
		/// <summary>
		/// Stays null until ComponentIcon first runs. That getter fills it from the embedded bitmap
		/// and reuses it on later calls.
		/// </summary>
		private Image																	g_componentimage;
		/// <summary>
		/// Both sizes start at 480 by 400 in the constructor and can be replaced through
		/// MinimumWizardSize and MinimumPropertiesSize.
		/// </summary>
		private Size																	g_wizardsize;
		private Size																	g_propertysize;
		#endregion

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			this.g_computer = Computer;
			this.g_name = "Spam Categories";
			this.g_filename = "PPE_CATEGORIES.DLL";
			this.g_version = "5.0.0.0";
			this.g_copyright = "QuariTo, Inc. 2002 - 2006";
			this.g_type = "Category";
			this.g_desc = "Spam categories and their actions of the Policy Patrol Email Server Version 5.0";
			this.g_guid = new Guid("{E53A1D25-4550-4F86-BDB0-A67EC449FDA1}");
			this.g_createfolder = true;
			this.g_licenseisvalid = Computer.HasValidLicense;
			this.g_wizardsize = new Size(480, 400);
			this.g_propertysize = new Size(480, 400);
		}

		#region Implementation of BaseComponentDescriptor
		public override Guid GUID
		{
			get
			{
				return(this.g_guid);
			}
		}

		public override String Filename
		{
			get
			{
				return(this.g_filename);
			}
		}

		public override String Name
		{
			get
			{
				return(this.g_name);
			}
		}

		public override String Copyright
		{
			get
			{
				return(this.g_copyright);
			}
		}

		public override String Version
		{
			get
			{
				return(this.g_version);
			}
		}

		public override String Description
		{
			get
			{
				return(this.g_desc);
			}
		}

		public override String Type
		{
			get
			{
				return(this.g_type);
			}
		}

		public override Boolean LicenseIsValid
		{
			get
			{
				return(this.g_licenseisvalid);
			}
		}

		#region Custom function
		public override Boolean CreateDefaultFolder
		{
			get
			{
				return(this.g_createfolder);
			}
		}
		#endregion

		#region Default folders
		/// <summary>
		/// Returns a new empty array on each read, so no subfolders are made under the default
		/// folder.
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				return(new PP_ChildFolder[0]);
			}
		}
		#endregion
		
		#region Get Image functions
		public override Image ComponentIcon
		{
			get
			{
				if(this.g_componentimage == null)
				{
					this.g_componentimage = System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().
						GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Spam Check.bmp"));
				}
				return(this.g_componentimage);
			}
		}

		/// <summary>
		/// Every Type, null included, yields the same folder bitmap. Unlike ComponentIcon, a new
		/// Image is read from the resource stream on each call instead of being cached.
		/// </summary>
		public override Image ChildFolderIcon(String Type)
		{
			if(Type == null)
			{
				return(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().
					GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp")));
			}
			
			switch(Type)
			{
				default:
					return(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().
						GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp")));
			}
		}

		/// <summary>
		/// Returns false in every case, whatever icon ComponentIcon can supply.
		/// </summary>
		public override Boolean ShowComponentIcon()
		{
			return(false);
		}
		#endregion

		#region Get Controls
		/// <summary>
		/// Both controls return null, so this component supplies no taskpad or task list of its
		/// own.
		/// </summary>
		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			return(null);
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			return(null);
		}
		#endregion

		#region Size
		public override Size MinimumWizardSize
		{
			get
			{
				return(this.g_wizardsize);
			}
			set
			{
				this.g_wizardsize = value;
			}
		}

		public override Size MinimumPropertiesSize
		{
			get
			{
				return(this.g_propertysize);
			}
			set
			{
				this.g_propertysize = value;
			}
		}
		#endregion

		/// <summary>
		/// RegUtils.SkipWelcomStepInWizard is asked about this component's Filename. When it
		/// returns true, the wizard opens on ucStep1; otherwise it opens on ucStep0.
		/// </summary>
		public override BaseUCWizard GetFirstWizardStep()
		{
			if(RegUtils.SkipWelcomStepInWizard(Filename) == true)
			{
				return(new ucStep1());
			}
			return(new ucStep0());
		}

		/// <summary>
		/// Type is not consulted. Each call builds four new controls in a fixed order, so the page
		/// order is ucStep1, ucStep2, ucStep3, then ucStepModified.
		/// </summary>
		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{
			System.Windows.Forms.Control[] ControlList = new System.Windows.Forms.Control[4];

			ControlList[0] = new ucStep1();
			ControlList[1] = new ucStep2();
			ControlList[2] = new ucStep3();
			ControlList[3] = new ucStepModified();

			return(ControlList);
		}

		/// <summary>
		/// Returns true when PP4_ASCATEGORIES already opens or is created valid, and false only
		/// when creation leaves an invalid table. A table that already exists is kept unchanged,
		/// and its fields are never compared with the list below.
		/// </summary>
		public override Boolean CreateTableStructure(CodeBase.Code4 cb)
		{
			CodeBase.Data4				PP4_ASCategories = new CodeBase.Data4();
			CodeBase.Field4info 		FI_PP4_ASCategories = new CodeBase.Field4info(ref cb);
			CodeBase.Tag4info 			IDX_PP4_ASCategories = new CodeBase.Tag4info(cb);

			// Open or Create the PP4_ASCategories
			PP4_ASCategories.open(ref cb, "PP4_ASCATEGORIES");
			// A nonzero errorCode after the open is treated as a missing table. The code is reset
			// to 0 before the definitions and the create call run.
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;
				// Each add names a column, gives a type letter and a width. C_DATE and LM_DATE are
				// 15 wide, which fits the 14-character yyyyMMddHHmmss stamp plus the one '\0' that
				// ucStep3 writes.
				FI_PP4_ASCategories.add("CAT_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("ACT_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("NAME", 'W', 200, 0, 1);				// UNICODE
				FI_PP4_ASCategories.add("DESC", 'W', 400, 0, 1);				// UNICODE
				FI_PP4_ASCategories.add("TYPE", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("PRI_ACTION", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("PRI_DATA", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("ACT_HEAD", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("HEAD_NAME", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("HEAD_VALUE", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("ACT_TAG", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("TAG_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("ACT_SCL", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("SCL_VALUE", 'N', 2, 0, 1);
				FI_PP4_ASCategories.add("ACT_BLKLST", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("NOT_FROM", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("NOT_SND", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("SND_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("NOT_SMAN", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("SMAN_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("NOT_ADM", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("ADM_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("NOT_OTH", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("OTH_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("OTH_EMAIL", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("NOT_RCP", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("RCP_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("NOT_MAN", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("MAN_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("ARCHIVE", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("ARCHIVE_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("ARCH_ALL", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("OPT_1", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("OPT_2", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("OPT_3", 'N', 1, 0, 1);
				FI_PP4_ASCategories.add("OPT_4", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("OPT_5", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("OPT_6", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("OPT_7", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("OPT_8", 'C', 100, 0, 1);
				FI_PP4_ASCategories.add("OPT_9", 'W', 200, 0, 1);
				FI_PP4_ASCategories.add("FOLDER_ID", 'N', 10, 0, 1);
				FI_PP4_ASCategories.add("C_DATE", 'C', 15, 0, 1);
				FI_PP4_ASCategories.add("C_USER", 'W', 100, 0, 1);			// UNICODE
				FI_PP4_ASCategories.add("LM_DATE", 'C', 15, 0, 1);
				FI_PP4_ASCategories.add("LM_USER", 'W', 100, 0, 1);			// UNICODE

				IDX_PP4_ASCategories = new CodeBase.Tag4info(cb);
				// Three tags are defined: one on the key CAT_ID and one each on ACT_ID and
				// FOLDER_ID.
				IDX_PP4_ASCategories.add("TAG_PK", "CAT_ID", "", 20, 0);
				IDX_PP4_ASCategories.add("TAG_ACT", "ACT_ID", "", 0, 0);
				IDX_PP4_ASCategories.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);
            
				PP4_ASCategories.create(ref cb, "PP4_ASCATEGORIES", ref FI_PP4_ASCategories, ref IDX_PP4_ASCategories);
				// If the table is invalid after create, the method returns false and skips the
				// close below.
				if(PP4_ASCategories.isValid() == 0)
				{
					return(false);
				}
			}
			// Reached both when the table opened and when it was just created. The handle is
			// closed here because ucStep3 reopens the table by name.
			PP4_ASCategories.close();
		
			return(true);
		}

		#region Parent component
		/// <summary>
		/// Reports PPE_ANTISPAM.DLL as the parent through the out parameter and always returns
		/// true.
		/// </summary>
		public override Boolean HasParentComponent(out String ComponentName)
		{
			ComponentName = "PPE_ANTISPAM.DLL";
			return(true);
		}
		#endregion
		#endregion
	}
}
