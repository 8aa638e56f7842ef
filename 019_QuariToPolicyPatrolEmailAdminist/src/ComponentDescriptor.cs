using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Compression rules below the rules root (PPE_RULEPARENT.DLL): the compress and decompress
	/// actions, the file conditions, the rules tasklist and the rule wizard.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		//****************************************************
		// Private Varibales
		//****************************************************
		PP_Computer										g_computer;
		string											g_name				= "Compression Component";
		string											g_filename			= "PPE_COMPRESSION.DLL";
		string											g_version			= "5.0.0.0";
		string											g_copyright			= "QuariTo, Inc. 2002 - 2006";
		string											g_type				= "Rule";
		string											g_desc				= "Enables the creation of compression rules within the Policy Patrol Email Server Version 5.0";
		Guid											g_guid				= new Guid("{7D2B6E41-5C93-4F0A-8B1E-2A64C9F03D57}");
		bool											g_createfolder		= true;
		bool											g_licenseisvalid	= false;
		Image											g_componentimage	= null;
		ucBaseTasklist									g_tasklist			= null;
		Size											g_wizardsize		= new Size(340, 360);
		Size											g_propertysize		= new Size(340, 360);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// The licence state is read once here, so LicenseIsValid does not follow later changes
			// on the computer.
			g_licenseisvalid = Computer.HasValidLicense;
		}

		//****************************************************
		// Methods
		//****************************************************
		public override bool ShowComponentIcon()
		{
			// Compression rules come with the zip and the enterprise licences.
			return (g_computer.LicenseType == PP_LicenseTypeEnum.Zip || g_computer.LicenseType == PP_LicenseTypeEnum.Enterprise);
		}

		//****************************************************
		// Properties
		//****************************************************
		public override Guid GUID
		{
			get {return g_guid;}
		}

		public override string Filename
		{
			get {return g_filename;}
		}

		public override string Name
		{
			get {return g_name;}
		}

		public override string Copyright
		{
			get {return g_copyright;}
		}

		public override string Version
		{
			get {return g_version;}
		}

		public override string Description
		{
			get {return g_desc;}
		}

		public override string Type
		{
			get {return g_type;}
		}

		public override bool LicenseIsValid
		{
			get {return g_licenseisvalid;}
		}

		public override bool CreateDefaultFolder
		{
			get {return g_createfolder;}
		}

		/// <summary>
		/// The component node has no view of its own, so its rules start in this folder.
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get {return new PP_ChildFolder[] { new PP_ChildFolder(ResourceUtils.GetString("PP4_COMPRESSION_COMPONENT_FOLDER_NAME"), ResourceUtils.GetString("PP4_COMPRESSION_COMPONENT_FOLDER_DESC"), "RULES") };}
		}

		public override Image ComponentIcon
		{
			get
			{
				// The icon is loaded on first use and the same image is returned on later calls.
				if (g_componentimage == null)
				{
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email 4 Search.bmp"));
				}

				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, each call reads the resource again and returns a new image.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// The tasklist is built only on the first call. Later calls return the same one and
			// ignore their handler and folder arguments.
			if (g_tasklist == null)
			{
				g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			}

			return g_tasklist;
		}

		public override void AddConditions(ref ArrayList conditionList)
		{
			conditionList.Add(new CondFileCount(g_computer));
			conditionList.Add(new CondFileInFilter(g_computer));
			conditionList.Add(new CondFileSize(g_computer));
		}

		public override void AddActions(ref ArrayList actionList)
		{
			actionList.Add(new ActCompress(g_computer));
			actionList.Add(new ActDecompress(g_computer));
		}

		public override Size MinimumWizardSize
		{
			// Both minimum sizes start at 340 by 360, and the host can replace them.
			get {return g_wizardsize;}
			set {g_wizardsize = value;}
		}

		public override Size MinimumPropertiesSize
		{
			get {return g_propertysize;}
			set {g_propertysize = value;}
		}

		public override BaseUCWizard GetFirstWizardStep()
		{
			// A setting looked up by this component's file name decides whether the welcome step
			// is skipped.
			if (RegUtils.SkipWelcomStepInWizard(this.Filename))
			{
				return new ucStep1();
			}
			else
			{
				return new ucStep0();
			}
		}

		/// <summary>
		/// The rule type stays as created, so the pages start with the users.
		/// </summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			// A new set of page instances is built on every call.
			return new Control[] { new ucStep2(), new ucStep3(), new ucStep4(), new ucStep5(), new ucStep6(), new ucStep7(), new ucStep8(), new ucStepModified() };
		}

		public override void DisposeEx()
		{
			// The reference is cleared after disposal, so the next GetDefaultTasklist call builds
			// a fresh tasklist.
			if (g_tasklist != null) { g_tasklist.Dispose(); }
			g_tasklist = null;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			// This always reports a parent, the rules root component, by its file name.
			ComponentName = "PPE_RULEPARENT.DLL";
			return true;
		}
	}
}
