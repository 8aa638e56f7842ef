/*
 * Describes one component of the administration tool for the computer it is loaded on. It holds
 * fixed identity values, decides visibility from the license type, supplies icons and a cached
 * default taskpad, and adds its condition and action objects to caller-supplied lists.
 * CreateTableStructure opens or creates five rule tables through the CodeBase API. ImportItem
 * reads rule elements from an XML export: it first hands filters and templates to their own
 * components so their old-to-new ID maps fill up, then routes each rule by its TYPE to a licensed
 * component and picks a target folder. It settles name and ID clashes, then appends the rule with
 * its conditions and actions. The constructor must run first because the members read the computer
 * it stores, and the taskpad lives until DisposeEx releases it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using ADODB;
using CodeBase;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonLabel;
using Xceed.SmartUI.Controls.TaskPane;
using Xceed.SmartUI.Layout;
using Xceed.SmartUI.Xtra;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Descriptor whose identity values are all fixed in the constructor; of them, only the two
    /// minimum sizes have setters, while the icon and taskpad fields are filled lazily.
    /// </summary>
    public class ComponentDescriptor : BaseComponentDescriptor
    {
        /// <summary>
        /// Computer passed to the constructor; read for its license type and handed to every
        /// condition and action object this component contributes.
        /// </summary>
        private PP_Computer					g_computer;
        private string														g_name;
        private string														g_filename;
        private string														g_version;
        private string														g_copyright;
        private string														g_type;
        private string														g_desc;
        private Guid															g_guid;
        private bool															g_createfolder;
        /// <summary>
        /// Captured once in the constructor from the computer's license flag, so LicenseIsValid
        /// doesn't reflect a license change made afterwards.
        /// </summary>
        private bool															g_licenseisvalid;
        /// <summary>
        /// Cached icon: null until the first ComponentIcon read, then reused for every later read.
        /// </summary>
        private Image															g_componentimage;
        /// <summary>
        /// Single default taskpad, created by the first GetDefaultTaskpad call and disposed and
        /// cleared by DisposeEx.
        /// </summary>
        private ucBaseTaskpad								g_taskpad;
        /// <summary>
        /// Wizard and property sizes both start at 340 by 360 and can be replaced through
        /// MinimumWizardSize and MinimumPropertiesSize.
        /// </summary>
        private Size															g_wizardsize;
        private Size															g_propertysize;

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Created by PP_Computer.LoadComponents for the computer it loads the component on
        /// </summary>
        public ComponentDescriptor(PP_Computer Computer)
        {
            // Computer is dereferenced two lines below and again in ShowComponentIcon, so it has
            // to be non-null.
            g_computer = Computer;
            g_name = "Rules";
            g_filename = "PPE_RULEPARENT.DLL";
            g_version = "5.0.0.0";
            g_copyright = "QuariTo, Inc. 2002 - 2006";
            g_type = "Rule";
            g_desc = "Holds the rule components of the Policy Patrol Email Server Version 5.0";
            g_guid = new Guid("{6A0E2C1B-3F47-4B8D-9E55-7C21D84A0F63}");
            g_createfolder = true;
            // Snapshot of the license state at construction time, returned unchanged by
            // LicenseIsValid.
            g_licenseisvalid = Computer.HasValidLicense;
            g_wizardsize = new Size(340, 360);
            g_propertysize = new Size(340, 360);
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Determines if the Component should only show in the correct LicenseShowType
        /// </summary>
        public override bool ShowComponentIcon()
        {
            // The icon shows for exactly five license types; any other value returns false. For
            // example, Zip gives true, while a license type not listed here gives false.
            if ((g_computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndArchiving)
                    || (g_computer.LicenseType == PP_LicenseTypeEnum.Disclaimers)
                    || (g_computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam)
                    || (g_computer.LicenseType == PP_LicenseTypeEnum.Zip)
                    || (g_computer.LicenseType == PP_LicenseTypeEnum.Enterprise))
                return true;
            else
                return false;
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Returns Component GUID
        /// </summary>
        /// <value></value>
        public override Guid GUID
        {
            get { return g_guid; }
        }

        /// <summary>
        /// Returns Component Filename
        /// </summary>
        /// <value></value>
        public override string Filename
        {
            get { return g_filename; }
        }

        /// <summary>
        /// Returns the Componentname
        /// </summary>
        public override string Name
        {
            get { return g_name; }
        }

        /// <summary>
        /// Returns the Componentcopyright
        /// </summary>
        public override string Copyright
        {
            get { return g_copyright; }
        }

        /// <summary>
        /// Returns the Componentversion
        /// </summary>
        public override string Version
        {
            get { return g_version; }
        }

        /// <summary>
        /// Returns a Description of the Component
        /// </summary>
        public override string Description
        {
            get { return g_desc; }
        }

        /// <summary>
        /// Returns the Component Type (like ExchangeServer, SMTP Server, ...)
        /// </summary>
        public override string Type
        {
            get { return g_type; }
        }

        /// <summary>
        /// Returns if Component License is valid
        /// </summary>
        public override bool LicenseIsValid
        {
            get { return g_licenseisvalid; }
        }

        /// <summary>
        /// Returns if a default Folder should be created for this Component in the Tree
        /// </summary>
        public override bool CreateDefaultFolder
        {
            get { return g_createfolder; }
        }

        /// <summary>
        /// Returns an Array of default Folders to create for this Component
        /// </summary>
        public override PP_ChildFolder[] CreateDefaultSubFolders
        {
            // Returns a new empty array on every read, so this component asks for no default
            // sub-folders under its default folder.
            get { return new PP_ChildFolder[0]; }
        }

        /// <summary>
        /// Returns the ComponentIcon in the Size: 16x16 
        /// </summary>
        public override Image ComponentIcon
        {
            get
            {
                // The bitmap is read from this assembly's manifest resources only once. If the
                // resource name doesn't match, GetManifestResourceStream returns null and
                // Image.FromStream throws instead of returning an image.
                if (g_componentimage == null)
                {
                    g_componentimage = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email 4 Search.bmp"));
                }
                return g_componentimage;
            }
        }

        /// <summary>
        /// Returns the Icon for the defined ChildFolder 
        /// </summary>
        /// <param name="Type"></param>
        /// <returns>16x16 Icon</returns>
        public override Image ChildFolderIcon(string Type)
        {
            // The Type argument doesn't affect the result: every child folder gets the same
            // bitmap. Unlike ComponentIcon, a new Image is built from the resource stream on every
            // call.
            return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
        }

        /// <summary>
        /// Creates the Defautl Taskpad for the Folder-Item
        /// </summary>
        /// <param name="StatusbarEventHandler"></param>
        /// <returns></returns>
        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
        {
            // The taskpad is built only on the first call. Later calls return that same instance
            // and don't pass their own status bar handler to it, until DisposeEx clears the field.
            if (g_taskpad == null)
            {
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }

            return g_taskpad;
        }

        /// <summary>
        /// Returns or Sets the Minimum Size of the Wizard-Pane in the Addin-Wizard
        /// </summary>
        /// <value></value>
        public override Size MinimumWizardSize
        {
            get { return g_wizardsize; }
            set { g_wizardsize = value; }
        }

        /// <summary>
        /// Returns or Sets the Minimum Size of the Property-Forms
        /// </summary>
        /// <value></value>
        public override Size MinimumPropertiesSize
        {
            get { return g_propertysize; }
            set { g_propertysize = value; }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Disposes the Default Taskpad
        /// </summary>
        public override void DisposeEx()
        {
            // Disposes the cached taskpad and clears the field, so the next GetDefaultTaskpad call
            // builds a new one; a second DisposeEx call finds null and only assigns null again.
            if (g_taskpad != null)
                g_taskpad.Dispose();

            g_taskpad = null;
        }

        /// <summary>
        /// Must be implemented to add own Conditions
        /// </summary>
        /// <param name="conditionList"></param>
        public override void AddConditions(ref ArrayList conditionList)
        {
            // Appends seven condition objects in this order, each bound to this component's
            // computer; the list has to exist already because Add is called on it directly.
            conditionList.Add(new CondMsgReport(g_computer));
            conditionList.Add(new CondDBTrigger(g_computer));
            conditionList.Add(new CondSenderInFilter(g_computer));
            conditionList.Add(new CondRecipientInFilter(g_computer));
            conditionList.Add(new CondSubjectInFilter(g_computer));
            conditionList.Add(new CondBodyInFilter(g_computer));
            conditionList.Add(new CondFileExists(g_computer));
        }

        /// <summary>
        /// Must be implemented to add own Actions
        /// </summary>
        /// <param name="actionList"></param>
        public override void AddActions(ref ArrayList actionList)
        {
            // Appends two action objects bound to the same computer; as with conditions, the list
            // passed by reference must be non-null.
            actionList.Add(new ActPriAccept(g_computer));
            actionList.Add(new ActReplaceInSubj(g_computer));
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Gets called when the Tables doesn´t exist to create the structure
        /// </summary>
        public override bool CreateTableStructure(Code4 cb)
        {
            // Handles each of the five tables the same way: it tries to open the table and creates
            // it only when the open fails. A table that opens is closed again as it stands,
            // without any check of its fields.
            Data4 data = new Data4();
            Field4info fields = new Field4info(ref cb);
            Tag4info taginfo = new Tag4info(cb);

            data.open(ref cb, "PP4_RULES");
            // A nonzero error code after open is taken to mean the table isn't there yet, and that
            // triggers its creation.
            if (cb.errorCode != 0)
            {
                // The code resets the error left by the failed open before defining fields, so
                // that error isn't still reported to the create call or to the later tables on the
                // same cb.
                cb.errorCode = 0;
                // Main rule table. RULE_ID is also the first column of the user, exclude,
                // condition and action tables, which link their rows to a rule through it.
                // ImportItem writes the W columns with assignUnicode and the C columns with
                // assign.
                fields.add("RULE_ID", 'N', 10, 0, 1);
                fields.add("TYPE", 'N', 1, 0, 1);
                fields.add("NAME", 'W', 200, 0, 1);
                fields.add("DESC", 'W', 200, 0, 1);
                fields.add("RULE_DESC", 'W', 1500, 0, 1);
                fields.add("ENABLE", 'N', 1, 0, 1);

                // ImportItem copies GLOBAL from the XML but always writes 0 to HAS_EXLUDE and 1 to
                // PROTCOL.
                fields.add("GLOBAL", 'N', 1, 0, 1);
                fields.add("HAS_EXLUDE", 'N', 1, 0, 1);
                fields.add("PROTCOL", 'N', 1, 0, 1);

                // Four numeric flags, each of which gets its own index tag below, as do TYPE,
                // FOLDER_ID and HAS_SCH.
                fields.add("INT_SENT", 'N', 1, 0, 1);
                fields.add("INT_REC", 'N', 1, 0, 1);
                fields.add("EXT_SENT", 'N', 1, 0, 1);
                fields.add("EXT_REC", 'N', 1, 0, 1);

                fields.add("HAS_COND", 'N', 1, 0, 1);
                fields.add("COND_AND", 'N', 1, 0, 1);

                fields.add("HAS_EXCEPT", 'N', 1, 0, 1);
                fields.add("EXCEPT_AND", 'N', 1, 0, 1);

                fields.add("HAS_SCH", 'N', 1, 0, 1);
                fields.add("SCH_ID", 'N', 10, 0, 1);

                fields.add("PRI_ACT", 'N', 3, 0, 1);
                fields.add("ACT_DATA", 'W', 1000, 0, 1);

                fields.add("HAS_SECACT", 'N', 1, 0, 1);

                fields.add("SPLIT_MSG", 'N', 1, 0, 1);
                fields.add("PROC_NEXT", 'N', 1, 0, 1);

                // On import, ORDER_ID is filled from GetNextPKEx on this same column and FOLDER_ID
                // from the target folder's ID, not from the exported values.
                fields.add("ORDER_ID", 'N', 10, 0, 1);
                fields.add("FOLDER_ID", 'N', 10, 0, 1);

                // Date columns are 15-character C fields that ImportItem writes with a trailing
                // null character; the user columns are 100-character W fields.
                fields.add("C_DATE", 'C', 15, 0, 1);
                fields.add("C_USER", 'W', 100, 0, 1);
                fields.add("LM_DATE", 'C', 15, 0, 1);
                fields.add("LM_USER", 'W', 100, 0, 1);

                taginfo = new Tag4info(cb);
                // Eight index tags are defined for this table; only TAG_PK passes 20 as the fourth
                // argument, and the others pass 0.
                taginfo.add("TAG_PK", "RULE_ID", "", 20, 0);
                taginfo.add("TAG_TYPE", "TYPE", "", 0, 0);
                taginfo.add("TAG_INTS", "INT_SENT", "", 0, 0);
                taginfo.add("TAG_INTR", "INT_REC", "", 0, 0);
                taginfo.add("TAG_EXTS", "EXT_SENT", "", 0, 0);
                taginfo.add("TAG_EXTR", "EXT_REC", "", 0, 0);
                taginfo.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);
                taginfo.add("TAG_SCH", "HAS_SCH", "", 0, 0);

                // If create leaves the data object invalid, the method returns false at once.
                // Tables created before this point remain, and the later tables aren't attempted.
                data.create(ref cb, "PP4_RULES", ref fields, ref taginfo);
                if (data.isValid() == 0)
                    return false;
            }
            // Reached both after a successful open and after a successful create, so each table is
            // closed before the next one is handled.
            data.close();

            // Same open-or-create pattern for the per-rule user list, indexed on RULE_ID and
            // USER_ID.
            data = new Data4();
            fields = new Field4info(ref cb);
            taginfo = new Tag4info(cb);
            data.open(ref cb, "PP4_RULE_USERS");
            if (cb.errorCode != 0)
            {
                cb.errorCode = 0;

                fields = new Field4info(ref cb);
                fields.add("RULE_ID", 'N', 10, 0, 1);
                fields.add("USER_TYPE", 'N', 1, 0, 1);
                fields.add("USER_PATH", 'W', 1000, 0, 1);
                fields.add("USER_ID", 'N', 10, 0, 1);

                taginfo = new Tag4info(cb);
                taginfo.add("TAG_PK", "RULE_ID", "", 0, 0);
                taginfo.add("TAG_USER", "USER_ID", "", 0, 0);

                data.create(ref cb, "PP4_RULE_USERS", ref fields, ref taginfo);
                if (data.isValid() == 0)
                    return false;
            }
            data.close();

            // PP4_RULE_EXCLUDE gets exactly the same four fields and two tags as PP4_RULE_USERS;
            // only the table name differs.
            data = new Data4();
            fields = new Field4info(ref cb);
            taginfo = new Tag4info(cb);
            data.open(ref cb, "PP4_RULE_EXCLUDE");
            if (cb.errorCode != 0)
            {
                cb.errorCode = 0;

                fields = new Field4info(ref cb);
                fields.add("RULE_ID", 'N', 10, 0, 1);
                fields.add("USER_TYPE", 'N', 1, 0, 1);
                fields.add("USER_PATH", 'W', 1000, 0, 1);
                fields.add("USER_ID", 'N', 10, 0, 1);

                taginfo = new Tag4info(cb);
                taginfo.add("TAG_PK", "RULE_ID", "", 0, 0);
                taginfo.add("TAG_USER", "USER_ID", "", 0, 0);

                data.create(ref cb, "PP4_RULE_EXCLUDE", ref fields, ref taginfo);
                if (data.isValid() == 0)
                    return false;
            }
            data.close();


            // Condition rows carry IS_EXCEPT, a numeric COND id and its COND_DATA text. ImportItem
            // copies the first two from the XML and may rewrite COND_DATA through the filter and
            // template ID maps.
            data = new Data4();
            fields = new Field4info(ref cb);
            taginfo = new Tag4info(cb);
            data.open(ref cb, "PP4_RULE_CONDITIONS");
            if (cb.errorCode != 0)
            {
                cb.errorCode = 0;
                fields = new Field4info(ref cb);
                fields.add("RULE_ID", 'N', 10, 0, 1);
                fields.add("IS_EXCEPT", 'N', 1, 0, 1);
                fields.add("COND", 'N', 3, 0, 1);
                fields.add("COND_DATA", 'W', 1000, 0, 1);

                taginfo = new Tag4info(cb);
                taginfo.add("TAG_PK", "RULE_ID", "", 0, 0);
                taginfo.add("TAG_TYPE", "IS_EXCEPT", "", 0, 0);
                taginfo.add("TAG_COND", "COND", "", 0, 0);

                data.create(ref cb, "PP4_RULE_CONDITIONS", ref fields, ref taginfo);
                if (data.isValid() == 0)
                    return false;
            }
            data.close();

            // Action rows carry their own ORDER_ID, copied per action from the XML on import, next
            // to the numeric ACT id and its data text.
            data = new Data4();
            fields = new Field4info(ref cb);
            taginfo = new Tag4info(cb);
            data.open(ref cb, "PP4_RULE_ACTIONS");
            if (cb.errorCode != 0)
            {
                cb.errorCode = 0;

                fields = new Field4info(ref cb);
                fields.add("RULE_ID", 'N', 10, 0, 1);
                fields.add("ORDER_ID", 'N', 10, 0, 1);
                fields.add("ACT", 'N', 3, 0, 1);
                fields.add("ACT_DATA", 'W', 1000, 0, 1);

                taginfo = new Tag4info(cb);
                taginfo.add("TAG_PK", "RULE_ID", "", 0, 0);
                taginfo.add("TAG_ACT", "ACT", "", 0, 0);

                data.create(ref cb, "PP4_RULE_ACTIONS", ref fields, ref taginfo);
                if (data.isValid() == 0)
                    return false;
            }
            data.close();

            data = new Data4();
            fields = new Field4info(ref cb);
            taginfo = new Tag4info(cb);

            // Reaching this line means all five tables either opened or were created with a valid
            // result.
            return true;
        }

        /// <summary>
        /// Called to Import Items from the xml Data
        /// </summary>
        /// <param name="Folder">Folder-Item the Items should be imported into</param>
        /// <param name="xmlDoc">xml Data to import</param>
        /// <param name="translatedIDList">ID-Translate list, contains:(oldrecid, newrecid)</param>
        /// <returns>Returns true when successful, otherwise false</returns>
        public override bool ImportItem(PP_Folder Folder, XmlDocument xmlDoc, Hashtable translatedIDList)
        {
            // The progress form is parented to the window that holds the folder's tree node; it is
            // hidden around the rename confirmation and closed once all rules are done.
            ProgressFormEx progress = new ProgressFormEx(((SmartItem)Folder.FolderNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING"), false);

            // Collects the names of the rules actually written, separated by newlines, for the
            // completion message.
            string ret = "";
            // The filters component fills this map with old-to-new filter IDs, and condition and
            // action data are later rewritten with it.
            Hashtable filtertranslate = new Hashtable();
            // Filters and templates are imported before any rule, so both maps are complete by the
            // time rule data is translated.
            if (xmlDoc.SelectNodes("POLICYPATROL/FILTERS/FILTER") != null)
            {
                PP_Component comp = Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
                comp.ComponentDescriptor.ImportItem(Folder, xmlDoc, filtertranslate);
            }
            // Templates get their own map, filled the same way by the templates component.
            Hashtable templatetranslate = new Hashtable();
            if (xmlDoc.SelectNodes("POLICYPATROL/TEMPLATES/TEMPLATE") != null)
            {
                PP_Component comp = Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL");
                comp.ComponentDescriptor.ImportItem(Folder, xmlDoc, templatetranslate);
            }

            // Each RULE element is handled on its own; a rule that can't be routed or placed is
            // skipped, and the loop moves on to the next one.
            foreach (XmlElement n in xmlDoc.SelectNodes("POLICYPATROL/RULES/RULE"))
            {
                PP_Component comp = null;
                // TYPE has to be present and numeric. A missing FIELD node or text Convert.ToInt32
                // can't parse throws, which ends the whole import. Values outside 0 to 4 match no
                // case, so comp stays null and the rule is skipped without a message.
                switch (System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='TYPE']").InnerText))
                {
                    // Types 0, 1 and 2 are routed to PPE_RULES.DLL only under the Enterprise
                    // license; with any other license, an error naming the rule is shown and comp
                    // stays null.
                    case 0:
                    case 1:
                    case 2:
                        if (Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise)
                            MessageBox.Show(((SmartItem)Folder.FolderNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_IMPORT_ERR_RULEISENTERPRISE",
                                MiscUtils.XmlGetAttributeStrValue(n.Attributes, "name")),
                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        else
                            comp = Folder.Component.Computer.FindComponent("PPE_RULES.DLL");
                        break;
                    // Type 3 is accepted under Enterprise or any of the three disclaimer license
                    // types and is routed to PPE_DISCLAIMERS.DLL.
                    case 3: //Disclaimer
                        if (Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise
                                && Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.DisclaimersAndArchiving
                                && Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Disclaimers
                                && Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.DisclaimersAndAntiSpam)
                            MessageBox.Show(((SmartItem)Folder.FolderNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_IMPORT_ERR_RULEISDISCLAIMER",
                                MiscUtils.XmlGetAttributeStrValue(n.Attributes, "name")),
                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        else
                            comp = Folder.Component.Computer.FindComponent("PPE_DISCLAIMERS.DLL");
                        break;
                    // Type 4 is accepted only under Enterprise or Zip and is routed to
                    // PPE_COMPRESSION.DLL.
                    case 4: // Compression
                        if (Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise
                                && Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Zip)
                            MessageBox.Show(((SmartItem)Folder.FolderNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_IMPORT_ERR_RULEISCOMPRESSION",
                                MiscUtils.XmlGetAttributeStrValue(n.Attributes, "name")),
                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        else
                            comp = Folder.Component.Computer.FindComponent("PPE_COMPRESSION.DLL");
                        break;
                }
                // comp is null for an unlicensed or unknown type, and then nothing is written for
                // this rule.
                if (comp != null)
                {
                    // A non-empty customFolderName attribute asks the target component for that
                    // named folder; otherwise its default import folder is used. A null folder
                    // skips the rule.
                    string customfolder = MiscUtils.XmlGetAttributeStrValue(n.Attributes, "customFolderName");

                    PP_Folder folder = null;
                    if (customfolder.Length > 0)
                        folder = comp.GetImportFolder(customfolder);
                    else
                        folder = comp.GetImportFolder();

                    if (folder != null)
                    {
                        bool shoulderwrite = false;
                        string name = MiscUtils.XmlGetAttributeStrValue(n.Attributes, "name");
                        // The name clash is checked only among rules with the target folder's
                        // FOLDER_ID, so the same name may remain in other folders.
                        if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_RULES", "NAME", name, true, "FOLDER_ID", folder.FolderID))
                        {
                            // The loop tries name(1), name(2) and so on until a name is free in
                            // the folder. i++ yields the value before incrementing, so the first
                            // try is (1). For example, with "Block" and "Block(1)" present,
                            // NewName ends as "Block(2)".
                            int i = 1;
                            string NewName;
                            do
                            {
                                NewName = name + "(" + i++ + ")";
                            }
                            while (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_RULES", "NAME", NewName, true, "FOLDER_ID", folder.FolderID));

                            // The progress form is hidden while the confirmation dialog is open;
                            // afterwards it is shown again and DoEvents lets pending window
                            // messages run.
                            progress.Hide();
                            if (MessageBox.Show(((SmartItem)Folder.FolderNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PPE_IMPORT_RULEEXISTS_CONFIRM",
                                    name,
                                    NewName),
                                    ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Warning) == DialogResult.Cancel)
                            {
                                // Cancel sets this flag, which skips the rule entirely; OK keeps
                                // it and imports the rule under NewName.
                                shoulderwrite = true;
                            }
                            progress.Show();
                            Application.DoEvents();
                            name = NewName;
                        }

                        if (shoulderwrite == false)
                        {
                            // A newline goes before every name except the first, so the list has
                            // no leading or trailing break.
                            if (ret.Length > 0)
                                ret += "\n";
                            ret += name;


                            // The exported id (0 when the attribute is missing) is kept unless a
                            // row with that RULE_ID already exists; then a new key is taken and
                            // the old-to-new pair recorded. For example, exported 12 is taken, 40
                            // is allocated, and translatedIDList gets 12 mapped to 40. An id
                            // already in the map keeps its first pair.
                            int recid = MiscUtils.XmlGetAttributeIntValue(n.Attributes, "id", 0);
                            if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_RULES", "RULE_ID=" + recid))
                            {
                                int oldid = recid;
                                recid = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_RULES", "RULE_ID");

                                if (!translatedIDList.ContainsKey(oldid))
                                    translatedIDList.Add(oldid, recid);
                            }
                            // Every imported rule gets a newly allocated ORDER_ID; the exported
                            // ORDER_ID is never read.
                            int orderid = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_RULES", "ORDER_ID");



                            // Three tables are opened for each rule and closed again at the end of
                            // this block.
                            Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_RULES");
                            Field4 f_ruleid = new Field4(data, "RULE_ID");
                            Field4 f_type = new Field4(data, "TYPE");
                            Field4 f_name = new Field4(data, "NAME");
                            Field4 f_desc = new Field4(data, "DESC");
                            Field4 f_ruledesc = new Field4(data, "RULE_DESC");
                            Field4 f_enable = new Field4(data, "ENABLE");
                            Field4 f_global = new Field4(data, "GLOBAL");
                            Field4 f_hasexcl = new Field4(data, "HAS_EXLUDE");
                            Field4 f_prot = new Field4(data, "PROTCOL");
                            Field4 f_ints = new Field4(data, "INT_SENT");
                            Field4 f_intr = new Field4(data, "INT_REC");
                            Field4 f_exts = new Field4(data, "EXT_SENT");
                            Field4 f_extr = new Field4(data, "EXT_REC");
                            Field4 f_hascond = new Field4(data, "HAS_COND");
                            Field4 f_condand = new Field4(data, "COND_AND");
                            Field4 f_hasexc = new Field4(data, "HAS_EXCEPT");
                            Field4 f_excand = new Field4(data, "EXCEPT_AND");
                            Field4 f_hassch = new Field4(data, "HAS_SCH");
                            Field4 f_schid = new Field4(data, "SCH_ID");
                            Field4 f_priact = new Field4(data, "PRI_ACT");
                            Field4 f_ddata = new Field4(data, "ACT_DATA");
                            Field4 f_hassec = new Field4(data, "HAS_SECACT");
                            Field4 f_proc = new Field4(data, "PROC_NEXT");
                            Field4 f_order = new Field4(data, "ORDER_ID");
                            Field4 f_split = new Field4(data, "SPLIT_MSG");
                            Field4 f_fold = new Field4(data, "FOLDER_ID");
                            Field4 f_cdate = new Field4(data, "C_DATE");
                            Field4 f_cuser = new Field4(data, "C_USER");
                            Field4 f_mdate = new Field4(data, "LM_DATE");
                            Field4 f_muser = new Field4(data, "LM_USER");

                            Data4 datacond = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");
                            Field4 fc_ruleid = new Field4(datacond, "RULE_ID");
                            Field4 fc_isexc = new Field4(datacond, "IS_EXCEPT");
                            Field4 fc_cond = new Field4(datacond, "COND");
                            Field4 fc_data = new Field4(datacond, "COND_DATA");

                            Data4 dataact = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");
                            Field4 fa_ruleid = new Field4(dataact, "RULE_ID");
                            Field4 fa_order = new Field4(dataact, "ORDER_ID");
                            Field4 fa_act = new Field4(dataact, "ACT");
                            Field4 fa_ddata = new Field4(dataact, "ACT_DATA");

                            // The rule row is assembled between appendStart/blank and append while
                            // the table is locked, then unlocked before the conditions are
                            // written.
                            data.lockAll();
                            data.appendStart();
                            data.blank();
                            f_ruleid.assignInt(recid);
                            // Each copied value is read from the FIELD whose fldName equals the
                            // column's own name, so XML field names must match the table columns;
                            // a missing FIELD throws.
                            f_type.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_type.name() + "']").InnerText));
                            f_name.assignUnicode(name);
                            f_desc.assignUnicode(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_desc.name() + "']").InnerText);
                            f_ruledesc.assignUnicode(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_ruledesc.name() + "']").InnerText);
                            // Imported rules are always written disabled. HAS_EXLUDE is set to 0,
                            // PROTCOL to 1 and SPLIT_MSG to 1 no matter what the XML holds.
                            f_enable.assignInt(0);
                            f_global.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_global.name() + "']").InnerText));
                            f_hasexcl.assignInt(0);
                            f_prot.assignInt(1);
                            f_ints.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_ints.name() + "']").InnerText));
                            f_intr.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_intr.name() + "']").InnerText));
                            f_exts.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_exts.name() + "']").InnerText));
                            f_extr.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_extr.name() + "']").InnerText));
                            f_hascond.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_hascond.name() + "']").InnerText));
                            f_condand.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_condand.name() + "']").InnerText));
                            f_hasexc.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_hasexc.name() + "']").InnerText));
                            f_excand.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_excand.name() + "']").InnerText));
                            f_hassch.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_hassch.name() + "']").InnerText));
                            f_schid.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_schid.name() + "']").InnerText));
                            f_priact.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_priact.name() + "']").InnerText));
                            f_ddata.assignUnicode(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_ddata.name() + "']").InnerText);
                            f_hassec.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_hassec.name() + "']").InnerText));
                            f_proc.assignInt(System.Convert.ToInt32(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_proc.name() + "']").InnerText));
                            // Order and folder come from this import run rather than from the
                            // export.
                            f_order.assignInt(orderid);
                            f_split.assignInt(1);
                            f_fold.assignInt(folder.FolderID);
                            // Dates go through assign with a trailing null character, while user
                            // names go through assignUnicode like the other W columns.
                            f_cdate.assign(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_cdate.name() + "']").InnerText + '\0');
                            f_cuser.assignUnicode(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_cuser.name() + "']").InnerText);
                            f_mdate.assign(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_mdate.name() + "']").InnerText + '\0');
                            f_muser.assignUnicode(n.SelectSingleNode("FIELDS/FIELD[@fldName='" + f_muser.name() + "']").InnerText);

                            data.append();
                            data.unlock();

                            //Data-Conditions
                            datacond.lockAll();
                            // Conditions are appended in document order under one lock. A COND
                            // value for which FindCondition returns null is skipped, and so is its
                            // data.
                            foreach (XmlElement c in n.SelectNodes("CONDITIONS/CONDITION"))
                            {
                                BaseCondition co = Folder.Component.Computer.FindCondition(System.Convert.ToInt32(c.SelectSingleNode("FIELDS/FIELD[@fldName='" + fc_cond.name() + "']").InnerText));
                                if (co != null)
                                {
                                    datacond.appendStart();
                                    datacond.blank();

                                    fc_ruleid.assignInt(recid);
                                    fc_isexc.assignInt(System.Convert.ToInt32(c.SelectSingleNode("FIELDS/FIELD[@fldName='" + fc_isexc.name() + "']").InnerText));
                                    fc_cond.assignInt(System.Convert.ToInt32(c.SelectSingleNode("FIELDS/FIELD[@fldName='" + fc_cond.name() + "']").InnerText));
                                    fc_data.assignUnicode(c.SelectSingleNode("FIELDS/FIELD[@fldName='" + fc_data.name() + "']").InnerText);
                                    // The raw data text is kept separately as the input for the ID
                                    // translations below.
                                    string data2 = c.SelectSingleNode("FIELDS/FIELD[@fldName='" + fc_data.name() + "']").InnerText;

                                    // Only conditions whose ComponentsUsed flags include filters
                                    // or templates have their data rewritten; others keep the text
                                    // assigned above.
                                    if ((co.ComponentsUsed & PP_ConditionComponents.Filters) != 0)
                                    {
                                        // The template translation below starts from this result,
                                        // so a condition that uses both filters and templates
                                        // keeps both translations.
                                        co.RuleDialog.TranslateData(Folder, filtertranslate, data2, out data2);
                                        fc_data.assignUnicode(data2);
                                    }
                                    if ((co.ComponentsUsed & PP_ConditionComponents.Templates) != 0)
                                    {
                                        co.RuleDialog.TranslateData(Folder, templatetranslate, data2, out data2);
                                        fc_data.assignUnicode(data2);
                                    }

                                    // The row is appended once, after both possible translations,
                                    // so COND_DATA holds the final text.
                                    datacond.append();
                                }
                            }
                            datacond.unlock();

                            //Data-Actions
                            dataact.lockAll();
                            // Actions follow the same pattern as conditions: an ACT value for
                            // which FindAction returns null is skipped, and each row's ORDER_ID
                            // comes from its own ACTION element.
                            foreach (XmlElement n2 in n.SelectNodes("ACTIONS/ACTION"))
                            {
                                BaseAction a = Folder.Component.Computer.FindAction(System.Convert.ToInt32(n2.SelectSingleNode("FIELDS/FIELD[@fldName='" + fa_act.name() + "']").InnerText));
                                if (a != null)
                                {
                                    dataact.appendStart();
                                    dataact.blank();

                                    fa_ruleid.assignInt(recid);
                                    fa_order.assignInt(System.Convert.ToInt32(n2.SelectSingleNode("FIELDS/FIELD[@fldName='" + fa_order.name() + "']").InnerText));
                                    fa_act.assignInt(System.Convert.ToInt32(n2.SelectSingleNode("FIELDS/FIELD[@fldName='" + fa_act.name() + "']").InnerText));
                                    fa_ddata.assignUnicode(n2.SelectSingleNode("FIELDS/FIELD[@fldName='" + fa_ddata.name() + "']").InnerText);
                                    string act2 = n2.SelectSingleNode("FIELDS/FIELD[@fldName='" + fa_ddata.name() + "']").InnerText;

                                    if ((a.ComponentsUsed & PP_ConditionComponents.Filters) != 0)
                                    {
                                        // As with conditions, the template branch builds on the
                                        // filter translation when an action uses both.
                                        a.RuleDialog.TranslateData(Folder, filtertranslate, act2, out act2);
                                        fa_ddata.assignUnicode(act2);
                                    }
                                    if ((a.ComponentsUsed & PP_ConditionComponents.Templates) != 0)
                                    {
                                        a.RuleDialog.TranslateData(Folder, templatetranslate, act2, out act2);
                                        fa_ddata.assignUnicode(act2);
                                    }

                                    // The row is appended after the filter and template
                                    // translations, so ACT_DATA stores the rewritten text.
                                    dataact.append();
                                }
                            }
                            dataact.unlock();

                            // All three tables are closed for every written rule, and the next
                            // rule opens them again.
                            dataact.close();
                            datacond.close();
                            data.close();
                        }
                    }
                }
            }

            // The progress form is closed after the last rule and before any summary is shown.
            progress.CloseIt();

            // The summary lists every written rule name; if no rule was written, no message
            // appears.
            if (ret.Length > 0)
            {
                MessageBox.Show(((SmartItem)Folder.FolderNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_IMPORT_COMPLETE",
                                    ret),
                                    ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
            // Returns true even when rules were skipped for license, folder or the user's Cancel
            // choice.
            return true;
        }
    }
}
