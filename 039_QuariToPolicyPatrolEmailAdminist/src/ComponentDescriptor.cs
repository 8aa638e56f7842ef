using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Message rules: content, file and general rules below the rules root (PPE_RULEPARENT.DLL),
	/// their conditions and actions, the rules tasklist, the rule wizard and the rule export.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		//****************************************************
		// Private Varibales
		//****************************************************
		PP_Computer										g_computer;
		string											g_name				= "Message Rules";
		string											g_filename			= "PPE_RULES.DLL";
		string											g_version			= "5.0.0.0";
		string											g_copyright			= "QuariTo, Inc. 2002 - 2006";
		string											g_type				= "Rule";
		string											g_desc				= "Enables the creation of content, file and general rules within the Policy Patrol Email Server Version 5.0";
		Guid											g_guid				= new Guid("{3C9F1D52-8E04-4A6B-B7C1-5D2E93F0A418}");
		bool											g_createfolder		= true;
		bool											g_licenseisvalid	= false;
		Image											g_componentimage	= null;
		ucBaseTasklist									g_tasklist			= null;
		Size											g_wizardsize		= new Size(340, 360);
		Size											g_propertysize		= new Size(340, 360);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// The licence state is read once, when the descriptor is built; LicenseIsValid keeps
			// that value for the life of this object.
			g_licenseisvalid = Computer.HasValidLicense;
		}

		//****************************************************
		// Methods
		//****************************************************
		public override bool ShowComponentIcon()
		{
			// Content, file and general rules come with the enterprise licence only.
			return (g_computer.LicenseType == PP_LicenseTypeEnum.Enterprise);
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
			get {return new PP_ChildFolder[] { new PP_ChildFolder(ResourceUtils.GetString("PP4_RULES_COMPONENT_FOLDER_NAME"), ResourceUtils.GetString("PP4_RULES_COMPONENT_FOLDER_DESC"), "RULES") };}
		}

		public override Image ComponentIcon
		{
			get
			{
				// The icon is loaded on the first call and cached; every later call returns the
				// same Image instance.
				if (g_componentimage == null)
				{
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email 4 Search.bmp"));
				}

				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, this builds a new Image on every call, and Type is not used.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// Only the first call creates the tasklist, with its status bar handler; later
			// handlers and Folder are ignored until DisposeEx clears it.
			if (g_tasklist == null)
			{
				g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			}

			return g_tasklist;
		}

		public override void AddConditions(ref ArrayList conditionList)
		{
			// CondMsgTagSpamOld carries the same numbers (63/163) as CondMsgTagSpam, so only the
			// newer one is offered.
			conditionList.Add(new CondMsgSize(g_computer));
			conditionList.Add(new CondMsgDate(g_computer));
			conditionList.Add(new CondMsgFormat(g_computer));
			conditionList.Add(new CondMsgLanguage(g_computer));
			conditionList.Add(new CondMsgSCL(g_computer));
			conditionList.Add(new CondMsgTagSpam(g_computer));
			conditionList.Add(new CondReadReq(g_computer));
			conditionList.Add(new CondDelivReq(g_computer));
			conditionList.Add(new CondRecipientCount(g_computer));
			conditionList.Add(new CondFileSpoofed(g_computer));
			conditionList.Add(new CondFileWordInFilter(g_computer));
		}

		public override void AddActions(ref ArrayList actionList)
		{
			actionList.Add(new ActPriMove(g_computer));
			actionList.Add(new ActPriRedirect(g_computer));
			actionList.Add(new ActAddTag(g_computer));
			actionList.Add(new ActSetSCL(g_computer));
			actionList.Add(new ActConvertToPlain(g_computer));
			actionList.Add(new ActAddvCard(g_computer));
			actionList.Add(new ActRemoveReadReq(g_computer));
			actionList.Add(new ActRemoveDeliveryReq(g_computer));
			actionList.Add(new ActAddAttach(g_computer));
			actionList.Add(new ActRemoveAttach(g_computer));
			actionList.Add(new ActSetPriority(g_computer));
			actionList.Add(new ActChangeFrom(g_computer));
			actionList.Add(new ActChangeReplyTo(g_computer));
			actionList.Add(new ActCustomDSN(g_computer));
			actionList.Add(new ActPrint(g_computer));
			actionList.Add(new ActSaveAttach(g_computer));
			actionList.Add(new ActEmailNotification(g_computer));
			actionList.Add(new ActNetMsgNotification(g_computer));
			actionList.Add(new ActAddSenderFilter(g_computer));
			actionList.Add(new ActAddRecipientFilter(g_computer));
			actionList.Add(new ActRemoveSenderFilter(g_computer));
			actionList.Add(new ActRemoveRecipientFilter(g_computer));
			actionList.Add(new ActAddToBayesian(g_computer));
			actionList.Add(new ActRunApplication(g_computer));
			actionList.Add(new ActLogMessage(g_computer));
			actionList.Add(new ActChangeRcptDomain(g_computer));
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
			// The welcome page is left out once ucStep0's "don't show again" box was ticked for
			// this component's file name.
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
			return new Control[] { new ucStep2(), new ucStep3(), new ucStep4(), new ucStep5(), new ucStep6(), new ucStep7(), new ucStep8(), new ucStepModified() };
		}

		public override void DisposeEx()
		{
			// Clearing the field makes the next GetDefaultTasklist build a fresh tasklist.
			if (g_tasklist != null) { g_tasklist.Dispose(); }
			g_tasklist = null;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			ComponentName = "PPE_RULEPARENT.DLL";
			return true;
		}

		/// <summary>
		/// Writes each rule with its conditions and actions as RULE elements, in the layout the
		/// rules root (PPE_RULEPARENT.DLL) imports, together with the filters and templates they use.
		/// </summary>
		public override bool ExportItem(PP_Folder Folder, int[] IDs, XmlDocument xmlDoc)
		{
			// The lookup expects the document element to be POLICYPATROL; a RULES element created
			// here is appended to whatever the document element is.
			XmlElement xmlRules = (XmlElement)xmlDoc.SelectSingleNode("POLICYPATROL/RULES");
			if (xmlRules == null)
			{
				xmlRules = xmlDoc.CreateElement("RULES");
				xmlDoc.DocumentElement.AppendChild(xmlRules);
			}

			foreach (int RuleID in IDs)
			{
				// A rule already in the document is written once, even when its ID comes in twice
				// or was exported by another path.
				if (xmlDoc.SelectSingleNode("POLICYPATROL/RULES/RULE[@id=" + RuleID.ToString() + "]") != null)
					continue;

				XmlElement xmlRule = xmlDoc.CreateElement("RULE");
				xmlRules.AppendChild(xmlRule);
				xmlRule.SetAttribute("customFolderName", "");
				xmlRule.SetAttribute("id", RuleID.ToString());

				// Taking [0] never fails, because ExportRows puts a single null in an otherwise
				// empty result; a rule without a PP4_RULES row gets no FIELDS and no name
				// attribute.
				XmlElement xmlFields = ExportRows(Folder, xmlDoc, "PP4_RULES", RuleID, null, null)[0] as XmlElement;
				if (xmlFields != null)
				{
					xmlRule.AppendChild(xmlFields);
					// The rule's name is copied from its NAME field, so that field must be among
					// the exported ones.
					xmlRule.SetAttribute("name", xmlFields.SelectSingleNode("FIELD[@fldName='NAME']").InnerText);
				}
				// Passing the rule and an item name makes ExportRows wrap each row in CONDITION or
				// ACTION and export the filters and templates it refers to.
				ExportRows(Folder, xmlDoc, "PP4_RULE_CONDITIONS", RuleID, xmlRule, "CONDITION");
				ExportRows(Folder, xmlDoc, "PP4_RULE_ACTIONS", RuleID, xmlRule, "ACTION");
			}

			return true;
		}

		/// <summary>
		/// One FIELDS element for each row of Table with this RULE_ID; rows of conditions and actions
		/// go into a CONDITION/ACTION element each, under CONDITIONS/ACTIONS of the rule.
		/// </summary>
		private ArrayList ExportRows(PP_Folder Folder, XmlDocument xmlDoc, string Table, int RuleID, XmlElement xmlRule, string ItemName)
		{
			ArrayList rows = new ArrayList();
			XmlElement xmlItems = null;
			Data4 tbl = new Data4(Folder.Component.Computer.Codebase, Table);

			// seek returns 0 on a match of the TAG_PK key, and seekNext keeps returning 0 while
			// further rows carry the same RuleID.
			tbl.select("TAG_PK");
			if (tbl.seek(RuleID) == 0)
			{
				do
				{
					// In a do-while, continue jumps to the while test, so a deleted row still
					// moves on with seekNext.
					if (tbl.deleted() != 0)
						continue;

					XmlElement xmlFields = xmlDoc.CreateElement("FIELDS");
					int id = 0;
					// Field numbers are 1-based, which is why the loop runs to numFields()
					// inclusive.
					for (short i = 1; i < tbl.numFields() + 1; i++)
					{
						Field4 fld = new Field4(tbl, i);
						// Folder and order belong to the installation the rule comes from.
						if (ItemName == null && (fld.name() == "FOLDER_ID" || fld.name() == "ORDER_ID"))
							continue;

						XmlElement xmlField = xmlDoc.CreateElement("FIELD");
						xmlField.SetAttribute("fldName", fld.name());
						xmlField.SetAttribute("fldNum", i.ToString());
						xmlField.SetAttribute("fldType", fld.type().ToString());
						// Exported rules are written disabled.
						if (fld.name() == "ENABLE")
							xmlField.InnerText = "0";
						else if (fld.type() == 'N')
							xmlField.InnerText = fld.getInt().ToString();
						else
							xmlField.InnerText = fld.str();
						// The COND or ACT value names the condition or action type, which
						// ExportComponents uses to find its dialog.
						if (fld.name() == "COND" || fld.name() == "ACT")
							id = fld.getInt();
						xmlFields.AppendChild(xmlField);
					}

					if (ItemName != null)
					{
						// The CONDITIONS or ACTIONS element is created only with the first row, so
						// a rule without conditions or actions gets none.
						if (xmlItems == null)
						{
							xmlItems = xmlDoc.CreateElement(ItemName + "S");
							xmlRule.AppendChild(xmlItems);
						}
						XmlElement xmlItem = xmlDoc.CreateElement(ItemName);
						xmlItem.AppendChild(xmlFields);
						xmlItems.AppendChild(xmlItem);
						// The referenced filters and templates come from the COND_DATA or ACT_DATA
						// text of this row.
						ExportComponents(Folder, xmlDoc, ItemName == "CONDITION", id, xmlFields.SelectSingleNode("FIELD[@fldName='" + (ItemName == "CONDITION" ? "COND_DATA" : "ACT_DATA") + "']").InnerText);
					}
					rows.Add(xmlFields);
				}
				while (tbl.seekNext(RuleID) == 0);
			}
			tbl.close();

			// Never returns an empty list; callers index [0] without a count check.
			if (rows.Count == 0)
				rows.Add(null);
			return rows;
		}

		/// <summary>
		/// Exports the filters and templates a condition or action refers to into the same document.
		/// </summary>
		private void ExportComponents(PP_Folder Folder, XmlDocument xmlDoc, bool IsCondition, int ID, string Data)
		{
			ucBaseRuleDialog dialog = null;
			// An unknown condition or action keeps None, so nothing further is exported for it.
			PP_ConditionComponents used = PP_ConditionComponents.None;
			if (IsCondition)
			{
				BaseCondition condition = Folder.Component.Computer.FindCondition(ID);
				if (condition != null) { dialog = condition.RuleDialog; used = condition.ComponentsUsed; }
			}
			else
			{
				BaseAction action = Folder.Component.Computer.FindAction(ID);
				if (action != null) { dialog = action.RuleDialog; used = action.ComponentsUsed; }
			}

			PP_Component filters = Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
			// Filters and templates are exported only when their component is installed; dialog is
			// set whenever used is anything but None.
			if ((used & PP_ConditionComponents.Filters) != 0 && filters != null)
				filters.ComponentDescriptor.ExportItem(Folder, dialog.GetComponentIDList(Folder, Data), xmlDoc);

			PP_Component templates = Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL");
			if ((used & PP_ConditionComponents.Templates) != 0 && templates != null)
				templates.ComponentDescriptor.ExportItem(Folder, dialog.GetComponentIDList(Folder, Data), xmlDoc);
		}
	}
}
