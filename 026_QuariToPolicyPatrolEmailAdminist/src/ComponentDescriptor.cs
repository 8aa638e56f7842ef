using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Component Descriptor
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		//Private global vars.
		PP_Computer g_computer;
		string g_name;
		string g_filename;
		string g_version;
		string g_copyright;
		string g_type;
		string g_desc;
		Guid	g_guid;
		bool g_createfolder;
		bool g_licenseisvalid;
		Image								g_componentimage;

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
			g_name = "Folder Search";
			g_filename = "PPE_FOLDERSEARCH.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "FolderSearch";
			g_desc = "Search of the monitoring (quarantine) folders of the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{E2F2CCE6-F424-4304-8B62-92E1E2C60E6B}");
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(768, 548);
			g_propertysize = new Size(768, 600);
		}
		
		/// <summary>
		/// Gets the component GUID
		/// </summary>
		public override Guid GUID
		{
			get{return g_guid;}
		}


		/// <summary>
		/// Gets the Complete filename of the component.
		/// </summary>
		public override string Filename
		{
			get{return g_filename;}
		}

		/// <summary>
		/// Gets the Name of the Component
		/// </summary>
		public override string Name
		{
			get {return g_name;}
		}

		/// <summary>
		/// Gets the Copyright of the component.
		/// </summary>
		public override string Copyright
		{
			get {return g_copyright;}
		}

		/// <summary>
		/// Gets the Version of the component
		/// </summary>
		public override string Version
		{
			get {return g_version;}
		}

		/// <summary>
		/// Gets the Description of the component.
		/// </summary>
		public override string Description
		{
			get {return g_desc;}
		}

		/// <summary>
		/// Gets the type of the component.
		/// </summary>
		public override string Type
		{
			get {return g_type;}
		}

		/// <summary>
		/// Gets a value if the valid license string.
		/// </summary>
		public override bool LicenseIsValid
		{
			get{return g_licenseisvalid;}
		}

		/// <summary>
		/// True is the component has a folder
		/// </summary>
		public override bool CreateDefaultFolder
		{
			get {return g_createfolder;}
		}

		/// <summary>
		/// Array of Child Folders to Create.
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			// A new empty array is returned on each call, so this component never asks for child
			// folders.
			get {return new PP_ChildFolder[]{};}
		}

		/// <summary>
		/// Unique icon for this component.
		/// </summary>
		public override Image ComponentIcon
		{
			get{
                // The bitmap is loaded once, on first use, and the same Image is returned on every
                // later call, so callers must not dispose it.
                if (g_componentimage == null)
                {
                    // The resource name must match the embedded file's default namespace, folder
                    // and file name exactly, spaces included; if it does not, the stream is null
                    // and Image.FromStream throws.
                    g_componentimage = Image.FromStream(
                        Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email Inbox Search.bmp"));
                }
                return g_componentimage;
			}
		}

		/// <summary>
		/// Gets the icon for each child folder.
		/// </summary>
		/// <param name="Type">The type of child folder</param>
		/// <returns>Returns a bitmap image.</returns>
		public override Image ChildFolderIcon(string Type)
		{
			// The Type argument is ignored: every child folder gets the same icon, and a new Image
			// is loaded on each call.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
				"QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		/// <summary>
		/// The default taskpad for this folder 
		/// </summary>
		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// A new taskpad is built on each call, and the Component argument is not used.
			return new ucDefTaskpad(StatusbarEventHandler);
		}




		public override Size MinimumWizardSize
		{
			get{return g_wizardsize;}
			set{g_wizardsize = value;}
		}


		public override Size MinimumPropertiesSize
		{
			get{return g_propertysize;}
			set{g_propertysize = value;}
		}


		/// <summary>
		/// Gets a boolean value if the folder has a parent component.
		/// </summary>
		/// <param name="ComponentName">The name of the parent componet from the DLL Filename.</param>
		/// <returns>True if the componet has a parent.</returns>
		public override bool HasParentComponent(out string ComponentName)
		{
			// The parent is named by its DLL file name, and this folder always attaches under it.
			ComponentName ="PPE_FOLDERS.DLL";
			return true;
		}

		public override bool ParentComponentInsertFirst()
		{
			// Always true, so this folder is inserted first under its parent.
			return true;
		}

		/// <summary>
		/// Creates the table structure for this component
		/// </summary>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{
			// There are no tables to create, so this always reports success.
			return true;
		}
		
		
		/// <summary>
		/// Clean up all resources.
		/// </summary>
		public override void DisposeEx()
		{
			// Both panes are set to null after disposal, so calling this a second time does
			// nothing.
			if(g_taskpad != null)
				g_taskpad.Dispose();
			g_taskpad = null;

			if(g_tasklist != null)
				g_tasklist.Dispose();
			g_tasklist = null;
		}




	}
}
