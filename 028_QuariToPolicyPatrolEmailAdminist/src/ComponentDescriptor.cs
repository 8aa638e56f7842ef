/*
 * Describes one loadable component to its host: fixed identity strings, icons, default dialog
 * sizes and a cached taskpad, plus a one-time setup of the PP4_MSGHISTORY table. The constructor
 * sets the descriptive values and reads the license flag from the computer it is built for.
 * CreateTableStructure is the only method that touches storage; it builds and pre-fills the table
 * only when opening it fails, and leaves an existing table alone. DisposeEx releases the cached
 * controls, so a later taskpad request builds a new one.
 */
using System;
using System.Drawing;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Windows.Forms;
using System.ComponentModel;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ComponentDescriptor : BaseComponentDescriptor
    {
        private PP_Computer g_computer = null;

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

        private Size g_wizardsize;
        private Size g_propertysize;

        /// <summary>
        /// Created by PP_Computer.LoadComponents for the computer it loads the component on
        /// </summary>
        public ComponentDescriptor(PP_Computer Computer)
        {
            g_computer = Computer;
            g_name = "Message History";
            g_filename = "PPE_HISTORY.DLL";
            g_version = "5.0.0.0";
            g_copyright = "QuariTo, Inc. 2002 - 2006";
            g_type = "History";
            g_desc = "Message history of the Policy Patrol Email Server Version 5.0";
            g_guid = new Guid("{3E8D71A4-5C26-4F9B-B0D3-7A41E96C2F18}");
            g_createfolder = true;
            // The license state is read once here, and LicenseIsValid returns this snapshot rather
            // than following later changes on the computer object. A null Computer throws at this
            // line.
            g_licenseisvalid = Computer.HasValidLicense;
            g_wizardsize = new Size(600, 420);
            // Both minimum sizes start at 600 by 420 but can be changed later through their
            // setters.
            g_propertysize = new Size(600, 420);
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
                // A new empty array is returned on each call, so no default subfolders are
                // requested.
                return new PP_ChildFolder[] {};
            }
        }

        public override Image ComponentIcon
        {
            get 
            {
                // The bitmap is decoded on first access only and then reused.
                // GetManifestResourceStream returns null if the resource name does not match an
                // embedded resource exactly, so the name must track the project's resource path.
                if (g_componentimage == null)
                {
                    g_componentimage = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email 1 Information.bmp"));
                }
                return g_componentimage;
            }
        }

        public override Image ChildFolderIcon(string Type)
        {
            // The Type argument is ignored, and a new Image is decoded on every call, unlike
            // ComponentIcon.
            return System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
        }

        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
        {
            // Only one taskpad exists per descriptor. Later calls reuse it but rebind its status
            // bar handler, so updates go to the handler of the most recent caller. The Component
            // argument is not used.
            if (g_taskpad == null)
            {
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }
            else
            {
                g_taskpad.StatusBarEvent = StatusbarEventHandler;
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
            return null;
        }

        public override Control[] GetItemPropertyPages(string Type)
        {
            return null;
        }

        public override bool CreateTableStructure(Code4 cb)
        {
            Data4 table = new Data4();
            Field4info myfields = new Field4info(ref cb);
            Tag4info mytags = new Tag4info(cb);

            // A failed open sets a nonzero errorCode on cb, which is taken as a sign that the
            // table does not exist yet.
            table.open(ref cb, "PP4_MSGHISTORY");

            if (cb.errorCode != 0)
            {
                // The error is cleared before the field definitions and create call, so later
                // errorCode checks do not see the failed open.
                cb.errorCode = 0;

                myfields.add("SORT_ID", 'N', 10, 0, 1);
                myfields.add("DATE", 'B', 8, 0, 1);
                myfields.add("DATEYEAR", 'N', 4, 0, 1);
                myfields.add("DATEMONTH", 'N', 2, 0, 1);
                myfields.add("DATEDAY", 'N', 2, 0, 1);
                myfields.add("DATEHOUR", 'N', 2, 0, 1);
                myfields.add("DATEMIN", 'N', 2, 0, 1);
                myfields.add("DATESEC", 'N', 2, 0, 1);
                myfields.add("SENDER", 'C', 100, 0, 1);
                myfields.add("RECIPIENTS", 'C', 500, 0, 1);
                myfields.add("SUBJECT", 'C', 100, 0, 1);
                myfields.add("MSGSIZE", 'N', 10, 0, 1);
                myfields.add("FROMACTION", 'N', 2, 0, 1);
                myfields.add("FROMACTDA1", 'C', 100, 0, 1);
                myfields.add("FROMACTDA2", 'C', 100, 0, 1);
                myfields.add("TOACTION", 'N', 2, 0, 1);
                myfields.add("TOACTDA1", 'C', 100, 0, 1);
                myfields.add("TOACTDA2", 'C', 100, 0, 1);
                myfields.add("AVTRIG", 'N', 1, 0, 1);
                myfields.add("ASTRIG", 'N', 1, 0, 1);
                myfields.add("XML", 'M', 5120, 0, 1);

                // Creation uses the field list built above, so a field's name, type or length can
                // only be changed here before the table first exists.
                table.create(ref cb, "PP4_MSGHISTORY", ref myfields);
                
                // If creation did not yield a valid table, the method reports false and does not
                // pre-fill any rows.
                if (table.isValid() == 0)
                {
                    return false;
                }

                Field4 sortid = new Field4(table, "SORT_ID");
                Field4 date = new Field4(table, "DATE");

                // The row count comes from a registry string and defaults to "2000". A non-numeric
                // value makes Convert.ToInt32 throw, and zero or a negative value skips the loop
                // and leaves the table empty.
                int HistorySize = Convert.ToInt32(RegUtils.GetLocalMachineCustomString(@"Software\QuariTo\Policy Patrol\5", "MsgHistorySize", "2000"));

                // The whole table is locked for the bulk append and unlocked after the last row.
                table.lockAll();
                for (int i = 0; i < HistorySize; i++)
                {
                    table.appendStart();

                    table.blank();

                    // Only the first row gets SORT_ID 2 and every other row gets 0. With the
                    // default of 2000, that gives one row with 2 and 1999 rows with 0.
                    if (i == 0)
                    {
                        sortid.assignInt(2);
                    }
                    else
                    {
                        sortid.assignInt(0);
                    }
                    // DATE is zeroed on every pre-filled row, and all other fields stay as blank()
                    // left them.
                    date.assignInt(0);

                    table.append();
                }
                table.unlock();
            }

            // Both paths reach this close. An existing table is opened and closed without changes,
            // and the method returns true.
            table.close();

            return true;
        }

        public override void DisposeEx()
        {
            if (g_taskpad != null)
            {
                // The controls are nulled after disposal, so a second DisposeEx does nothing and
                // the next GetDefaultTaskpad call creates a new taskpad.
                g_taskpad.Dispose();
            }
            g_taskpad = null;

            if (g_tasklist != null)
            {
                g_tasklist.Dispose();
            }
            g_tasklist = null;
        }
    }
}
