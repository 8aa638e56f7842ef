/*
 * Describes one loadable administration component to its host through the overridden members of
 * BaseComponentDescriptor. The constructor sets the identity strings, GUID and minimum dialog
 * sizes, and reads the license state from the computer once. Icons are built from bitmap resources
 * embedded in the executing assembly. The default taskpad is created on first request and released
 * by DisposeEx, after which a later request builds a new one. No wizard, tasklist or property
 * pages are supplied, and a parent component is named by its file name.
 */
using System;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms;
using System.Reflection;
using Xceed.SmartUI.Controls.TaskPane;
using Xceed.SmartUI.Controls.StatusBar;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ComponentDescriptor :BaseComponentDescriptor 
	{
        #region "Private Fields"
        /// <summary>
        /// Set by the constructor for the computer the component is loaded on.
        /// </summary>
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
        private Size g_wizardsize;
        private Size g_propertysize;
        #endregion
        #region "Constructor"
        /// <summary>
        /// Created by PP_Computer.LoadComponents for the computer it loads the component on
        /// </summary>
        public ComponentDescriptor(PP_Computer Computer)
        {
            g_computer = Computer;
            g_name = "Web Manager";
            g_filename = "PPE_WEBOPTIONS.DLL";
            g_version = "5.0.0.0";
            g_copyright = "QuariTo, Inc. 2002 - 2006";
            g_type = "WebOptions";
            g_desc = "Options of the quarantine web manager in the Policy Patrol Email Server Version 5.0";
            g_guid = new Guid("{8E4B1D62-57C3-4A0F-B9D8-2F6E03A7C491}");
            g_createfolder = true;
            // Read once here, so later changes to the computer's license state are not reflected
            // by LicenseIsValid.
            g_licenseisvalid = Computer.HasValidLicense;
            // Both minimum sizes start at 600 by 420 and can be changed independently through
            // their setters.
            g_wizardsize = new Size(600, 420);
            g_propertysize = new Size(600, 420);
        }
        #endregion
        #region "Overriden Properties"
        public  override Guid GUID 
		{
			get 
			{
				return g_guid;
			}
		}
        public override string  Filename 
		{
			get 
			{
				return g_filename;
			}
		}
        public override string  Name 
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
                // A new empty array is built on each call, so callers get no default subfolders
                // but never a null.
                PP_ChildFolder[] folders  = new PP_ChildFolder[0];
                return folders;
            }
        }
        public override Image ComponentIcon
        {
            get
            {
                // The image is loaded from the resource only on first access and cached in
                // g_componentimage, so every later call returns the same Image instance.
                if (g_componentimage == null)
                {
                    // create the component icon
                    g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Global Settings.bmp"));
                }
                return g_componentimage;
            }
        }
        public override Image ChildFolderIcon(string Type)
        {
            // Unlike ComponentIcon, this builds a new Image on every call, and the Type argument
            // does not affect which bitmap is returned.
            return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
        }
        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
        {            
            // Only the first call's StatusbarEventHandler reaches the taskpad. Later calls return
            // the cached instance with the handler it was built with, and Component is not used.
            if (g_taskpad == null)
            {
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }            

            return g_taskpad;
        }
        public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
        {
            // No tasklist is supplied for any folder.
            return null;
        }
        /// <summary>
        /// Because this property is settable, the size it reports can differ from the 600 by 420
        /// set in the constructor.
        /// </summary>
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
            // No wizard step is supplied.
            return null;
        }
        public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
        {
            // Null is returned for every Type rather than an empty array.
            Control[] controls=null;            
            return controls;
        }
        public override bool HasParentComponent(out string ComponentName)
        {
            // The out value is the parent's file name, in the same form as Filename, and true is
            // returned on every call.
            ComponentName = "PPE_OPTIONS.DLL";
            return true;
        }
        public override void DisposeEx()
        {
            #region "Optional Disposal Code"
            if (g_taskpad!=null)
            {
                g_taskpad.Dispose();
            }
            // The field is cleared after disposal so that a later GetDefaultTaskpad call builds a
            // fresh taskpad instead of returning the disposed one.
            g_taskpad = null;
            #endregion

        }
        #endregion
    }
}
