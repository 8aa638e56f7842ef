/*
 * Describes the POP3 accounts component to the administration host, giving its fixed identity
 * strings, icons, minimum wizard and property sizes, and the parent component it sits under. The
 * host asks it for the first wizard step and for the property pages, and calls
 * CreateTableStructure to make sure the PP4_POP3 table exists before ucStep2 writes rows into it.
 * The component icon and the taskpad are built on first request and then kept, and DisposeEx
 * releases the taskpad.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.ComponentModel;

	using CodeBase;

	using QuariTo.PolicyPatrol.Email.Administration;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;

		private String g_name;
		private String g_filename;
		private String g_version;
		private String g_copyright;
		private String g_type;
		private String g_desc;
		private Guid g_guid;

		private bool	g_createfolder;
		private bool	g_licenseisvalid;

		private Image g_componentimage;

		/// <summary>
		/// Cached by GetDefaultTaskpad and cleared by DisposeEx.
		/// </summary>
		private ucBaseTaskpad	g_taskpad;

		private Size g_wizardsize;
		private Size g_propertysize;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_name = "POP3 Accounts";
			g_filename = "PPE_POP3.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "POP3";
			g_desc = "POP3 mailboxes whose mail the POP3 downloader hands to the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{6B1F3A94-2C7E-4D58-A0B9-8E4C17D25F63}");
			g_createfolder = true;
			// Copied once at construction, so LicenseIsValid does not follow later license changes
			// on the computer.
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(680, 480);
			g_propertysize = new Size(680, 480);
		}

		public override bool ShowComponentIcon()
		{
			return true;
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
				// An empty array, so this component asks for no default subfolders.
				return new PP_ChildFolder[0];
			}
		}


		public override System.Drawing.Image ComponentIcon
		{
			get
			{
				// Loaded from the embedded bitmap on first use and reused afterwards.
				if (g_componentimage == null)
				{
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Download Mail.bmp"));
				}
				return g_componentimage;
			}
		}

		public override System.Drawing.Image ChildFolderIcon(string Type)
		{
			// Ignores Type and builds a new image from the embedded folder bitmap on each call.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call builds the taskpad. Later calls return that same taskpad and
			// ignore the handler passed in, until DisposeEx clears it.
			if (g_taskpad == null)
			{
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
			// When RegUtils.SkipWelcomStepInWizard returns true for this component's file name,
			// the wizard starts at ucStep1 instead of ucStep0.
			if (RegUtils.SkipWelcomStepInWizard(Filename))
				return new ucStep1();
			return new ucStep0();
		}

		public override Control[] GetItemPropertyPages(string Type)
		{
			Control[] x = null;

			// Fresh page instances are made on each call, in this order: ucStep1, ucStep2,
			// ucStepModified.
			x = new Control[3];
			x[0] = new ucStep1();
			x[1] = new ucStep2();
			x[2] = new ucStepModified();
			return x;
		}

		public override Control GetItemPropertyPage(string Name)
		{
			// Single-page lookup by name is not offered here, so this always returns null.
			return null;
		}

		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 data = new Data4();
			Field4info fields = new Field4info(ref cb);
			Tag4info tags = new Tag4info(cb);

			data.open(ref cb, "PP4_POP3");
			// Opening succeeds when the table already exists. A nonzero error code is taken to
			// mean the table must be created, and the code is reset first so the create call
			// starts from a clean state.
			if (cb.errorCode != 0)
			{
				cb.errorCode = (short) 0;

				// This column layout is what ucStep2.GetNextStep fills. NAME, DESC, C_USER and
				// LM_USER are the 'W' columns it writes with assignUnicode. C_DATE and LM_DATE
				// hold a 14-digit yyyyMMddHHmmss stamp plus a terminator in 15 characters.
				fields.add("POP3_ID", 'N', 10, 0, 1);
				fields.add("NAME", 'W', 200, 0, 1);
				fields.add("DESC", 'W', 400, 0, 1);
				fields.add("TYPE", 'N', 1, 0, 1);
				fields.add("ENABLE", 'N', 1, 0, 1);
				fields.add("HOST", 'C', 100, 0, 1);
				fields.add("PORT", 'N', 4, 0, 1);
				fields.add("USER", 'C', 100, 0, 1);
				fields.add("PASS", 'C', 100, 0, 1);
				fields.add("DEST", 'C', 100, 0, 1);
				fields.add("HEAD_DST", 'N', 1, 0, 1);
				fields.add("ADD_TAG", 'N', 1, 0, 1);
				fields.add("TAG_ID", 'N', 10, 0, 1);
				fields.add("SCHEDULE", 'N', 1, 0, 1);
				fields.add("SCH_INT", 'N', 5, 0, 1);
				fields.add("LEAVE", 'N', 1, 0, 1);
				fields.add("LAST_POLL", 'C', 15, 0, 1);
				fields.add("LAST_RES", 'N', 1, 0, 1);
				fields.add("LAST_ERR", 'C', 100, 0, 1);
				fields.add("LAST_MSG", 'N', 10, 0, 1);
				fields.add("TOT_MSG", 'N', 10, 0, 1);
				fields.add("FOLDER_ID", 'N', 10, 0, 1);
				fields.add("C_DATE", 'C', 15, 0, 1);
				fields.add("C_USER", 'W', 100, 0, 1);
				fields.add("LM_DATE", 'C', 15, 0, 1);
				fields.add("LM_USER", 'W', 100, 0, 1);

				// Indexes on the key, on TYPE and on the owning folder.
				tags = new Tag4info(cb);
				tags.add("TAG_PK", "POP3_ID", "", 20, 0);
				tags.add("TAG_TYPE", "TYPE", "", 0, 0);
				tags.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				data.create(ref cb, "PP4_POP3", ref fields, ref tags);
				// A failed create returns false.
				if (data.isValid() == 0)
					return false;
			}

			// Reached both when the table already existed and after a successful create.
			data.close();
			return true;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			// Always reports PPE_TOOLS.DLL as the parent component.
			ComponentName = "PPE_TOOLS.DLL";
			return true;
		}

		public override void DisposeEx()
		{
			if (g_taskpad != null)
			{
				g_taskpad.Dispose();
			}
			// Clearing the field makes the next GetDefaultTaskpad call build a new taskpad.
			g_taskpad = null;
		}
	}
}
