/*
 * Describes the disclaimer rule component to the Policy Patrol administration host: its identity
 * strings, when its icon is shown, the conditions and actions it contributes, its wizard and
 * property pages, and the table it needs in the database. The taskpad and tasklist controls are
 * created on first request and kept until DisposeEx releases them. For export, ExportItem adds
 * each requested rule to a RULES element of a shared XmlDocument. CreateRuleNode writes the rule's
 * row and then calls CreateRuleConditionsNode and CreateRuleActionsNode. Those two can also pull
 * referenced filters and templates into the same document through the other components'
 * ExportItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Most values below are set when the object is created and exposed read-only through the
	/// overrides; only the two minimum sizes have setters the host can change.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
        //****************************************************
        // Private Varibales
        //****************************************************
        PP_Computer                                     g_computer;
        string                                          g_name            = "Email Disclaimer Component";
        string                                          g_filename        = "PPE_DISCLAIMERS.DLL";
        string                                          g_version         = "5.0.0.0";
        string                                          g_copyright       = "QuariTo, Inc. 2002 - 2006";
        string                                          g_type            = "Rule";
        string                                          g_desc            = "Enables the creation of disclaimer within the Policy Patrol Email Server Version 5.0";
        Guid                                            g_guid            = new Guid("{1255DC37-7242-4f04-B920-36647CE1E3B5}");
        /// <summary>
        /// Starts false, but the only constructor sets it true, so CreateDefaultFolder reports true
        /// for every instance.
        /// </summary>
        bool                                            g_createfolder    = false;
        /// <summary>
        /// Nothing in this class changes it, so LicenseIsValid always returns true.
        /// </summary>
        bool                                            g_licenseisvalid  = true;
        /// <summary>
        /// Null until ComponentIcon first loads the bitmap; after that the same Image is returned
        /// on every call.
        /// </summary>
        Image                                           g_componentimage  = null;
        /// <summary>
        /// The taskpad and tasklist are null until first requested, and null again after DisposeEx,
        /// which makes the next request build new ones.
        /// </summary>
        ucBaseTaskpad                                   g_taskpad         = null;
        ucBaseTasklist                                  g_tasklist        = null;
        /// <summary>
        /// Both minimum sizes start at 340 wide by 360 high and can be replaced through the setters
        /// of MinimumWizardSize and MinimumPropertiesSize.
        /// </summary>
        Size                                            g_wizardsize      = new Size(340, 360);
        Size                                            g_propertysize    = new Size(340, 360);

        /// <summary>
        /// Created by PP_Computer.LoadComponents for the computer it loads the component on; the
        /// component gets its folder, below which the disclaimer rules are kept.
        /// </summary>
        public ComponentDescriptor(PP_Computer Computer)
        {
            // The computer is used by ShowComponentIcon and handed to every condition and action
            // object this component creates.
            g_computer = Computer;
            g_createfolder = true;
        }

        //****************************************************
        // Methods
        //****************************************************
        public override bool      ShowComponentIcon( ) 
        {
            // The icon is only shown for the licence types that carry disclaimers.
            return ((g_computer.LicenseType == PP_LicenseTypeEnum.Disclaimers            ) || 
                    (g_computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndArchiving) || 
                    (g_computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam ) || 
                    (g_computer.LicenseType == PP_LicenseTypeEnum.Enterprise             ));
        }

        //****************************************************
        // Properties
        //****************************************************
        public override Guid      GUID
        {
            get {return g_guid;}
        }

        public override string    Filename
        {
            get {return g_filename;}
        }

        public override string    Name
        {
            get {return g_name;}
        }

        public override string    Copyright
        {
            get {return g_copyright;}
        }

        public override string    Version
        {
            get {return g_version;}
        }

        public override string    Description
        {
            get {return g_desc;}
        }

        public override string    Type
        {
            get {return g_type;}
        }

        public override bool      LicenseIsValid
        {
            get {return g_licenseisvalid;}
        }

        public override bool      CreateDefaultFolder
        {
            get {return g_createfolder;}
        }

        public override PP_ChildFolder[] CreateDefaultSubFolders
        {
            // Returns a new empty array on each call, so no subfolders are created under the
            // default folder.
            get{return new PP_ChildFolder[0];}
        }

        public override Image     ComponentIcon
        {
            get 
            {
                // Loaded once from the embedded resource and cached, so callers share one Image
                // instance; disposing it would affect later callers.
                if (g_componentimage == null)
                {
                    g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email 4 Search.bmp"));
                }

                return g_componentimage;
            }
        }

        public override Image     ChildFolderIcon(string Type)
        {
            // The Type argument is ignored, and a fresh Image is read from the resource stream on
            // every call.
            return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
        }

        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
        {
            // Only the status bar handler from the first call is used; later handlers are ignored
            // until DisposeEx clears the cache. The Component argument is not used.
            if (g_taskpad == null) 
            { 
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }

            return g_taskpad;
        }

        public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
        {
            // Same caching as the taskpad: the first handler wins, and the Folder argument is not
            // used.
            if (g_tasklist == null) 
            { 
                g_tasklist = new ucDefTasklist(StatusbarEventHandler);
            }

            return g_tasklist;
        }

        public override void AddConditions(ref System.Collections.ArrayList conditionList)
        {
            // The conditions are appended to the caller's list in this order, and entries already
            // in the list are kept.
            conditionList.Add(new CondEncrypted(g_computer)      );
            conditionList.Add(new CondSigned(g_computer)    );
            conditionList.Add(new CondMsgPriority(g_computer)     );
            conditionList.Add(new CondMsgSens(g_computer)     );
        }				

        public override void AddActions   (ref System.Collections.ArrayList actionList)
        {
            // The disclaimer action comes first and the BCC action second, appended after whatever
            // the list already holds.
            actionList.Add(new ActAddDisclaimer(g_computer) );
			actionList.Add(new ActSendBCC(g_computer)       );
		}
				
        public override Size MinimumWizardSize
        {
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
            // RegUtils is asked using this component's file name; when it returns true the wizard
            // starts at ucStep1 and the ucStep0 welcome page is skipped.
            if (RegUtils.SkipWelcomStepInWizard(this.Filename))
            {
				return new ucStep1();
            }
            else
            {
                return new ucStep0();
            }
        }

        public override Control[] GetItemPropertyPages(string Type) 
        {
            // Type is ignored, and eight new controls are built on each call, in step order, with
            // ucStepModified last.
            Control[] pages = new Control[8];
            pages[0] = new ucStep1();
            pages[1] = new ucStep2();
            pages[2] = new ucStep3();
            pages[3] = new ucStep4();
            pages[4] = new ucStep5();
            pages[5] = new ucStep6();
            pages[6] = new ucStep7();
            pages[7] = new ucStepModified();
            return pages;
        }

        public override bool CreateTableStructure(Code4 cb)
        {
            //****************************************************
            // Declarations
            //****************************************************
            Data4                                       cbTmp   = new Data4();
            // These first field and tag objects are only kept if the table opens; when it doesn't,
            // both are replaced before the create.
            Field4info                                  fldInfo = new Field4info(ref cb);
            Tag4info                                    tagInfo = new Tag4info(cb);
			            
            //****************************************************
            // PP4_DISCLAIMER_MAPS
            //****************************************************
            cbTmp.open(ref cb, "PP4_DISCLAIMER_MAPS");

            // A nonzero error code after open is taken to mean the table has to be created; the
            // code is cleared before the new definition is built.
            if(cb.errorCode != 0)
            {
                cb.errorCode = 0;
                fldInfo = new Field4info(ref cb);
                // MAP_ID is numeric with width 10 and no decimals, and MAP has width 400; both
                // pass 1 as the last argument, while the four 'I' columns pass 0.
                fldInfo.add("MAP_ID" , 'N', 10  , 0, 1);
                fldInfo.add("MAP"    , 'W',400  , 0, 1);
								
                fldInfo.add("REGEX"  , 'I' , 1, 0, 0);
                fldInfo.add("PLAIN"  , 'I' , 1, 0, 0);
                fldInfo.add("HTML"   , 'I' , 1, 0, 0);
                fldInfo.add("RTF"    , 'I' , 1, 0, 0);

                tagInfo = new Tag4info(cb);
                // The TAG_PK index is keyed on MAP_ID; the export methods select a tag of the same
                // name on the rule tables.
                tagInfo.add("TAG_PK" , "MAP_ID" , "", 0, 0);
                
                cbTmp.create(ref cb, "PP4_DISCLAIMER_MAPS", ref fldInfo, ref tagInfo);
                // An isValid result of 0 means the create did not produce a usable table, so the
                // method reports false.
                if(cbTmp.isValid() == 0)
                {
                    return false;
                }
            }
			// Reached when the table already existed or was created; an existing table is not
			// checked against the columns listed above.
			cbTmp.close();

            //****************************************************
            // Done
            //****************************************************
            return true;
        }

        public override void DisposeEx()
        {
            // Each control is disposed and then set to null, so the next Get call builds a new one
            // instead of returning a disposed control.
            if (g_taskpad != null) { g_taskpad.Dispose(); }
            g_taskpad = null;

            if (g_tasklist != null) { g_tasklist.Dispose(); }
            g_tasklist = null;
        }

        public override bool HasParentComponent(out string ComponentName)
        {
            // Always reports a parent and always names the same parent file.
            ComponentName = "PPE_RULEPARENT.DLL";
            return true;
        }

        public override bool ExportItem(PP_Folder Folder, int[] IDs, XmlDocument xmlDoc) 
        {
            XmlElement xmlNode;

            // An empty ID array adds nothing to the document, and the method still returns true.
            if (IDs.Length > 0)
            {
                // The path starts at the document, so it finds RULES only under a root element
                // named POLICYPATROL; otherwise a new RULES element is appended to whatever the
                // root is.
                xmlNode = (XmlElement)xmlDoc.SelectSingleNode("POLICYPATROL/RULES");
                if (xmlNode == null)
                {
                    xmlNode = xmlDoc.CreateElement("RULES");
                    xmlDoc.DocumentElement.AppendChild(xmlNode);
                }

                foreach (int RuleID in IDs)
                {
                    // A rule is skipped when a RULE with the same id attribute is already present.
                    // For example, IDs {3, 3} export rule 3 once, because the first pass sets
                    // id="3".
                    if (xmlDoc.SelectSingleNode("POLICYPATROL/RULES/RULE[@id=" + RuleID.ToString() + "]") == null) 
                    {
                        CreateRuleNode(Folder, RuleID, xmlDoc, xmlNode);
                    }
                }
            }

            // Returns true whether or not any rule rows were found.
            return true;
        }

        private bool CreateRuleNode(PP_Folder Folder, int RuleID, XmlDocument xmlDoc, XmlElement xmlRulesNode)
        {
            XmlElement xmlRuleNode;
            // The RULE element is appended before the table lookup, so it stays in the document
            // even when no row matches RuleID; customFolderName is always empty.
            xmlRuleNode = xmlDoc.CreateElement("RULE");
            xmlRulesNode.AppendChild(xmlRuleNode);
            xmlRuleNode.SetAttribute("customFolderName", "");
	    
            //****************************************************
            // Table Structure
            //****************************************************
            Data4 cbRule = new Data4(Folder.Component.Computer.Codebase, "PP4_RULES");
            
            // A seek result of 0 means an exact match on the rule ID; any other result leaves only
            // the bare RULE element.
            cbRule.select("TAG_PK");
            if (cbRule.seek(RuleID) == 0)
            {
                XmlElement xmlFieldsNode = xmlDoc.CreateElement("FIELDS");
                xmlRuleNode.AppendChild(xmlFieldsNode);

                // Field numbers start at 1, so the loop runs from 1 to numFields inclusive; a
                // six-field table gives i = 1 to 6.
                for(short i=1; i<cbRule.numFields()+1; i++)
                {
                    Field4 fldRule = new Field4(cbRule, i);
                    // A memo reader is made for every field, but it is only read when the field
                    // type is 'M'.
                    Field4memo fldRuleMemo = new Field4memo(cbRule, i);

                    XmlElement xmlFieldNode = xmlDoc.CreateElement("FIELD");
                    xmlFieldsNode.AppendChild(xmlFieldNode);

                    xmlFieldNode.SetAttribute("fldName", fldRule.name());
                    xmlFieldNode.SetAttribute("fldNum", i.ToString());
                    xmlFieldNode.SetAttribute("fldType", fldRule.type().ToString());

                    switch(fldRule.name())
                    {
                        // Each field node was already appended above, so these two are removed
                        // again and never appear in the export.
                        case "FOLDER_ID" :
                        case "ORDER_ID"  : 
                            {
                                // Remove these fields from the node as we do not need them anymore!
                                xmlFieldsNode.RemoveChild(xmlFieldNode);
                                break;
                            }
                        case "RULE_ID"   :
                            {
                                // This id attribute is what ExportItem's duplicate check searches
                                // for.
                                xmlRuleNode.SetAttribute("id", fldRule.getInt().ToString());
                                xmlFieldNode.InnerText = fldRule.getInt().ToString();
                                break;
                            }
                        case "NAME"      :
                            {
                                xmlRuleNode.SetAttribute("name", fldRule.str());
                                xmlFieldNode.InnerText = fldRule.str();
                                break;
                            }
                        case "ENABLE"    :
                            {
                                // The stored value is ignored, and the exported value is always
                                // "0".
                                xmlFieldNode.InnerText = "0";
                                break;
                            }
                        case "SCH_ID"    :
                            {
                                int schid = fldRule.getInt();
                                xmlFieldNode.InnerText = fldRule.getInt().ToString();
                                break;
                            }
                        default :
                            {
                                // Fields without a special case are written by type: memo text
                                // through the memo reader, 'N' as integer text, and anything else
                                // as its string form.
                                switch(fldRule.type())
                                {
                                    case 'M' : 
                                        xmlFieldNode.InnerText = fldRuleMemo.str();
                                        break;
                                    case 'N' : 
                                        xmlFieldNode.InnerText = fldRule.getInt().ToString();
                                        break;
                                    default  : 
                                        xmlFieldNode.InnerText = fldRule.str();
                                        break;
                                }
                                break;
                            }
                    }
                }
            }

            // The rule table is closed before the condition and action tables are opened.
            cbRule.close();

            // Conditions and actions are exported even when no rule row was found.
            CreateRuleConditionsNode(Folder,RuleID,xmlDoc,xmlRuleNode);
            CreateRuleActionsNode(Folder,RuleID,xmlDoc,xmlRuleNode);
            return true;
        }

        private bool CreateRuleConditionsNode(PP_Folder Folder, int RuleID, XmlDocument xmlDoc, XmlElement xmlRuleNode)
        {
            XmlElement xmlCondNode    = null;
            XmlElement xmlFieldsNode  = null;
            XmlElement xmlFieldNode   = null;
            BaseCondition Condition = null;

            Data4 cbCond = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");
                        
            // Rows are found through the TAG_PK tag using the rule ID, and several condition rows
            // can share the same rule ID.
            cbCond.select("TAG_PK");
            if (cbCond.seek(RuleID) == 0)
            {
                XmlElement xmlConditionsNode = xmlDoc.CreateElement("CONDITIONS");
                xmlRuleNode.AppendChild(xmlConditionsNode);

                // A do-while is used because seek has already placed the table on the first
                // matching row; seekNext moves to the next row with the same key and the loop ends
                // when it returns nonzero.
                do 
                {
                    // Rows marked deleted are skipped, but the loop still moves on to the next
                    // matching row.
                    if (cbCond.deleted()== 0) 
                    {
                        xmlCondNode = xmlDoc.CreateElement("CONDITION");
                        xmlConditionsNode.AppendChild(xmlCondNode);

                        xmlFieldsNode = xmlDoc.CreateElement("FIELDS");
                        xmlCondNode.AppendChild(xmlFieldsNode);

                        for(short i=1; i<cbCond.numFields()+1; i++)
                        {
                            Field4 fldCondition = new Field4(cbCond, i);
                            Field4memo fldCondMemo = new Field4memo(cbCond, i);

                            xmlFieldNode = xmlDoc.CreateElement("FIELD");
                            xmlFieldsNode.AppendChild(xmlFieldNode);

                            xmlFieldNode.SetAttribute("fldName", fldCondition.name());
                            xmlFieldNode.SetAttribute("fldNum", i.ToString());
                            xmlFieldNode.SetAttribute("fldType", fldCondition.type().ToString());

                            Condition = null;

                            switch(fldCondition.name())
                            {
                                case "COND": 
                                    {
                                        // The condition id is stored on the CONDITION element so
                                        // the COND_DATA case can read it back from the same
                                        // element.
                                        xmlCondNode.SetAttribute("condId", fldCondition.getInt().ToString());
                                        xmlFieldNode.InnerText = fldCondition.getInt().ToString();
                                        break;
                                    }
                                case "COND_DATA"  : 
                                    {
                                        // This relies on COND coming before COND_DATA in the
                                        // table's field order. Without it, GetAttribute returns an
                                        // empty string and Convert.ToInt32 throws a
                                        // FormatException.
                                        Condition = Folder.Component.Computer.FindCondition(Convert.ToInt32(xmlCondNode.GetAttribute("condId")));

                                        // When the condition id is not known, the data is still
                                        // written as text, but no linked filters or templates are
                                        // exported.
                                        if (Condition != null) 
                                        {
                                            // The condition's RuleDialog turns the data string
                                            // into an ID list, and each flagged component writes
                                            // those items into the same document. When both flags
                                            // are set, both components receive the same list.
                                            if ((Condition.ComponentsUsed & PP_ConditionComponents.Filters) != 0) 
                                            {
                                                Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL").ComponentDescriptor.ExportItem(Folder, Condition.RuleDialog.GetComponentIDList(Folder, fldCondition.str()), xmlDoc);
                                            }

                                            if ((Condition.ComponentsUsed & PP_ConditionComponents.Templates) != 0) 
                                            {
                                                Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL").ComponentDescriptor.ExportItem(Folder, Condition.RuleDialog.GetComponentIDList(Folder, fldCondition.str()), xmlDoc);
                                            }	
                                        }
                                                        
                                        // The raw data string is written whether or not linked
                                        // items were exported.
                                        xmlFieldNode.InnerText = fldCondition.str();
                                        break;
                                    }
                                default  : 
                                    {
                                        switch(fldCondition.type())
                                        {
                                            case 'M' : 
                                                xmlFieldNode.InnerText = fldCondMemo.str();
                                                break;
                                            case 'N' : 
                                                xmlFieldNode.InnerText = fldCondition.getInt().ToString();
                                                break;
                                            default  : 
                                                xmlFieldNode.InnerText = fldCondition.str();
                                                break;
                                        }
                                        break;
                                    }
                            }   
                        }
                    }
                }
                while (cbCond.seekNext(RuleID) == 0);
            }

            cbCond.close();
            return true;
        }

        private bool CreateRuleActionsNode(PP_Folder Folder, int RuleID, XmlDocument xmlDoc, XmlElement xmlRuleNode)
        {
            XmlElement xmlActNode    = null;
            XmlElement xmlFieldsNode = null;
            XmlElement xmlFieldNode  = null;
            BaseAction Action = null;
            // Actions are read the same way as conditions: the TAG_PK tag keyed by rule ID, with
            // every non-deleted matching row visited.
            Data4 cbAct = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");

            cbAct.select("TAG_PK");
            if (cbAct.seek(RuleID) == 0)
            {
                XmlElement NodeActions = xmlDoc.CreateElement("ACTIONS");
                xmlRuleNode.AppendChild(NodeActions);

                // As with conditions, seek has already placed the table on the first row, and
                // seekNext stops at the first row with a different key.
                do 
                {
                    if (cbAct.deleted()== 0) 
                    {
                        xmlActNode = xmlDoc.CreateElement("ACTION");
                        NodeActions.AppendChild(xmlActNode);

                        xmlFieldsNode = xmlDoc.CreateElement("FIELDS");
                        xmlActNode.AppendChild(xmlFieldsNode);

                        for(short i=1; i<cbAct.numFields()+1; i++)
                        {
                            Field4 fldAction = new Field4(cbAct, i);
                            Field4memo fldActionMemo = new Field4memo(cbAct, i);

                            xmlFieldNode = xmlDoc.CreateElement("FIELD");
                            xmlFieldsNode.AppendChild(xmlFieldNode);

                            xmlFieldNode.SetAttribute("fldName", fldAction.name() );
                            xmlFieldNode.SetAttribute("fldNum", i.ToString() );
                            xmlFieldNode.SetAttribute("fldType", fldAction.type().ToString());

                            Action = null;

                            switch(fldAction.name())
                            {
                                case "ACT": 
                                    {
                                        // The action id is stored on the ACTION element for the
                                        // ACT_DATA case to read back.
                                        xmlActNode.SetAttribute("actId", fldAction.getInt().ToString() );
                                        xmlFieldNode.InnerText = fldAction.getInt().ToString();
                                        break;
                                    }
                                case "ACT_DATA"  : 
                                    {
                                        // The same ordering rule applies here: ACT must come
                                        // before ACT_DATA, or converting the empty attribute
                                        // throws.
                                        Action = Folder.Component.Computer.FindAction(Convert.ToInt32(xmlActNode.GetAttribute("actId")));

                                        if (Action != null) 
                                        {
                                            // Action flags are tested against the same
                                            // PP_ConditionComponents values that conditions use.
                                            if ((Action.ComponentsUsed & PP_ConditionComponents.Filters) != 0) 
                                            {
                                                Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL").ComponentDescriptor.ExportItem(Folder, Action.RuleDialog.GetComponentIDList(Folder, fldAction.str()), xmlDoc);
                                            }

                                            if ((Action.ComponentsUsed & PP_ConditionComponents.Templates) != 0) 
                                            {
                                                Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL").ComponentDescriptor.ExportItem(Folder, Action.RuleDialog.GetComponentIDList(Folder, fldAction.str()), xmlDoc);
                                            }
                                        }

                                        xmlFieldNode.InnerText = fldAction.str();
                                        break;
                                    }
                                default  : 
                                    {
                                        switch(fldAction.type())
                                        {
                                            case 'M' : 
                                                xmlFieldNode.InnerText = fldActionMemo.str();
                                                break;
                                            case 'N' : 
                                                xmlFieldNode.InnerText = fldAction.getInt().ToString();
                                                break;
                                            default  : 
                                                xmlFieldNode.InnerText = fldAction.str();
                                                break;
                                        }
                                        break;
                                    }
                            }   
                        }
                    }
                }
                while (cbAct.seekNext(RuleID) == 0);
            }

            // The action table is closed, and the method returns true whether or not any rows
            // matched.
            cbAct.close();
            return true;
        }
	}
}
