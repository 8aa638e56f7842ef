/*
 * Describes a template component to the host administration program. It supplies fixed identity
 * values, icons, wizard steps and property pages, creates and seeds the PP4_TEMPLATES, PP4_FIELDS
 * and PP4_COUNTERS tables when they cannot be opened, and moves template records to and from XML.
 * ExportItem writes one TEMPLATE element per record, carrying its field values plus id and name
 * attributes. ImportItem reads those elements back into PP4_TEMPLATES through the computer's
 * codebase, renaming a record when its name clashes within the target folder and re-keying it when
 * its ID is taken. Taskpad and tasklist controls are cached in fields until DisposeEx releases
 * them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Collections;
using System.Xml;
using System.Text;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		/// <summary>
		/// Set by the constructor and kept for the descriptor's lifetime.
		/// </summary>
		private PP_Computer g_computer;

		private string g_name;
		private string g_filename;
		private string g_version;
		private string g_copyright;
		private string g_type;
		private string g_desc;
		private System.Guid g_guid;
		private bool g_createfolder;
		/// <summary>
		/// Copied once from the computer in the constructor, so a later license change is not
		/// reflected here.
		/// </summary>
		private bool g_licenseisvalid;

		/// <summary>
		/// Lazy cache filled by the first ComponentIcon read and then reused.
		/// </summary>
		private Image g_componentimage;
		
		/// <summary>
		/// Cached by GetDefaultTaskpad and GetDefaultTasklist, and disposed and cleared by
		/// DisposeEx.
		/// </summary>
		private ucBaseTaskpad g_taskpad;
		private ucBaseTasklist g_tasklist;


		/// <summary>
		/// Start at 768x548 and 768x600 from the constructor, and can be changed through the
		/// settable properties.
		/// </summary>
		private Size g_wizardsize;
		private Size g_propertysize;

		#region Public properties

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

		/// <summary>
		/// Builds a new empty array on each read, so no extra subfolders are created.
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders {get {return new PP_ChildFolder[0];}}

	
		public override Image ComponentIcon
		{
			get
			{
				// Loads the embedded bitmap on first use only, so every later call returns the
				// same Image instance.
				if (g_componentimage == null)
				{
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Templates16.bmp"));
				}
				return g_componentimage;
			}
		}

		
		/// <summary>
		/// Type is ignored and every call loads a new Image from the resource stream, so the caller
		/// owns each returned image.
		/// </summary>
		public override Image ChildFolderIcon(string Type)
		{
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}


		/// <summary>
		/// The first call creates the control with that call's handler, and later calls return the
		/// cached control and ignore their arguments. After DisposeEx a new one is built.
		/// </summary>
		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			if (g_taskpad == null) g_taskpad= new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			if (g_tasklist == null) g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			return g_tasklist;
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

		/// <summary>
		/// The registry setting is looked up by this component's file name and decides whether the
		/// wizard starts at ucStep1 or at the earlier ucStep0.
		/// </summary>
		public override BaseUCWizard GetFirstWizardStep() 
		{
			if (RegUtils.SkipWelcomStepInWizard(this.Filename))
				return new ucStep1();
			else
				return new ucStep0();
		}

		/// <summary>
		/// Maps one item type name to a single page and returns null for any other name. EMAIL_CR
		/// has a page here but no entry in GetItemPropertyPages.
		/// </summary>
		public override Control GetItemPropertyPage(string Name) 
		{
			switch (Name)
			{
				case "TAG":
					return new ucStep2_tag();
				case "EMAIL":
					return new ucStep2_email();
				case "EMAIL_CR":
					return new ucStep2_email_cr();
				case "DISCLAIMER":
					return new ucStep2_disclaimer();
				default:
					return null;
			}
		}

		/// <summary>
		/// TAG, EMAIL and DISCLAIMER each get three pages: their own first page, then the shared
		/// ucStep3 and ucStepModified. Any other type returns null.
		/// </summary>
		public override Control[] GetItemPropertyPages(string Type) 
		{
			Control[] c=null;

			if (Type.Equals("TAG"))
			{
				c = new Control[3];
				c[0] = new ucStep2_tag();
				c[1] = new ucStep3();
				c[2] = new ucStepModified();
			}
			else if (Type.Equals("EMAIL"))
			{
				c = new Control[3];
				c[0] = new ucStep2_email();
				c[1] = new ucStep3();
				c[2] = new ucStepModified();
			}
			else if (Type.Equals("DISCLAIMER"))
			{
				c = new Control[3];
				c[0] = new ucStep2_disclaimer();
				c[1] = new ucStep3();
				c[2] = new ucStepModified();
			}
			
			return c;
		}

		/// <summary>
		/// Each of the three table sections tries to open its table first. A nonzero errorCode is
		/// taken to mean the table is missing, so the code clears the error before defining and
		/// creating it. An existing table is left untouched. Returns false as soon as a create
		/// leaves the table invalid, and true otherwise.
		/// </summary>
		public override bool CreateTableStructure(Code4 cb)
		{
			Data4 data = new Data4();
			Field4info fldinfo = new Field4info(ref cb);
			Tag4info tag = new Tag4info(cb);

			#region PP4_TEMPLATES
			data.open(ref cb, "PP4_TEMPLATES");
			if (cb.errorCode != 0)
			{
				// The error must be reset here, or later calls on the same Code4 would still see
				// the failed open.
				cb.errorCode = 0;
				fldinfo.add("TMPL_ID", 'N', 10, 0, 1);
				fldinfo.add("NAME", 'W', 200, 0, 1);
				fldinfo.add("DESC", 'W', 400, 0, 1);
				fldinfo.add("TYPE", 'N', 1, 0, 1);
				fldinfo.add("FORMAT", 'N', 1, 0, 1);
				fldinfo.add("CODEPAGE", 'C', 20, 0, 1);
				fldinfo.add("SUBJECT", 'M', 4, 0, 1);
				fldinfo.add("HTML", 'M', 4, 0, 1);
				fldinfo.add("RTF", 'M', 4, 0, 1);
				fldinfo.add("PLAIN", 'M', 4, 0, 1);
				fldinfo.add("ATTACH", 'M', 4, 0, 1);
				fldinfo.add("ORG_MSG", 'N', 1, 0, 1);
				fldinfo.add("FOLDER_ID", 'N', 10, 0, 1);
				fldinfo.add("C_DATE", 'C', 15, 0, 1);
				fldinfo.add("C_USER", 'W', 100, 0, 1);
				fldinfo.add("LM_DATE", 'C', 15, 0, 1);
				fldinfo.add("LM_USER", 'W', 100, 0, 1);

				// Indexes on the key, type and folder columns. TAG_PK is the index that
				// CreateTemplateNode selects to seek a record by ID.
				tag = new Tag4info(cb);
				tag.add("TAG_PK", "TMPL_ID", "", 20, 0);
				tag.add("TAG_TYPE", "TYPE", "", 0, 0);
				tag.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);
			
				data.create(ref cb, "PP4_TEMPLATES", ref fldinfo, ref tag);
				if (data.isValid() == 0)
					return false;

				data.close();

				// Reopens the newly created table by name so that field objects can be bound to it
				// for the seed record.
				data = new Data4(cb, "PP4_TEMPLATES");
				Field4 fld_tmpl_id = new Field4(data, "TMPL_ID");
				Field4 fld_name = new Field4(data, "NAME");
				Field4 fld_desc = new Field4(data, "DESC");
				Field4 fld_type = new Field4(data, "TYPE");
				Field4 fld_format = new Field4(data, "FORMAT");
				Field4memo fld_subject = new Field4memo(data, "SUBJECT");
				Field4memo fld_html = new Field4memo(data, "HTML");
				Field4memo fld_plain = new Field4memo(data, "PLAIN");
				Field4memo fld_attach = new Field4memo(data, "ATTACH");
				Field4 fld_folder_id = new Field4(data, "FOLDER_ID");
				Field4 fld_cdate = new Field4(data, "C_DATE");
				Field4 fld_cuser = new Field4(data, "C_USER");
				Field4 fld_lmdate = new Field4(data, "LM_DATE");
				Field4 fld_lmuser = new Field4(data, "LM_USER");


				// Holds the lock across appendStart, blank and append so the seed record is
				// written in one step. blank leaves RTF, CODEPAGE and ORG_MSG empty.
				data.lockAll();
				data.appendStart();
				data.blank();
				fld_tmpl_id.assignInt(1000001);
				fld_name.assignUnicode(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_DATABASE_TEMPLATENAME"));
				fld_desc.assignUnicode(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_DATABASE_TEMPLATEDESC"));
				fld_type.assignInt(1);
				fld_format.assignInt(1);
				fld_subject.assign("");
				fld_html.assign("");
				fld_plain.assign("");
				fld_attach.assign("");
				fld_folder_id.assignInt(0);
				// Dates are stored as 14 digits plus a terminator, filling the 15-character
				// column, e.g. "20240102030405\0".
				fld_cdate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fld_cuser.assignUnicode("Policy Patrol");
				fld_lmdate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fld_lmuser.assignUnicode("Policy Patrol");
				data.append();
				data.unlock();
			}
			data.close();

			#endregion

#region PP4_FIELDS
			data = new Data4();
			fldinfo = new Field4info(ref cb);
			tag = new Tag4info(cb);
			data.open(ref cb, "PP4_FIELDS");
			// PP4_FIELDS is only created, with indexes on NAME, TYPE and CODE, and gets no seed
			// rows.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				fldinfo.add("FIELD_ID", 'N', 10, 0, 1);
				fldinfo.add("NAME", 'C', 100, 0, 1);
                fldinfo.add("TYPE", 'N', 1, 0, 1);
                fldinfo.add("CODE", 'C', 50, 0, 1);

				tag = new Tag4info(cb);
				tag.add("TAG_NAME", "NAME", "", 0, 0);
				tag.add("TAG_TYPE", "TYPE", "", 0, 0);
				tag.add("TAG_CODE", "CODE", "", 0, 0);
				data.create(ref cb, "PP4_FIELDS", ref fldinfo, ref tag);
				if (data.isValid() == 0)
					return false;
			}

			data.close();
#endregion

			#region PP4_COUNTERS
			data = new Data4();
			fldinfo = new Field4info(ref cb);
			tag = new Tag4info(cb);
			data.open(ref cb, "PP4_COUNTERS");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				fldinfo.add("CODE", 'C', 20, 0, 1);
				fldinfo.add("CURR_VALUE", 'N', 20, 0, 1);
				fldinfo.add("RESET", 'N', 20, 0, 1);
				fldinfo.add("STARTAT", 'N', 20, 0, 1);
       		    fldinfo.add("NOPT_1", 'N', 20, 0, 1);
				fldinfo.add("LAST_SET", 'C', 15, 0, 1);

				tag = new Tag4info(cb);
				tag.add("TAG_CODE", "CODE", "", 0, 0);
				data.create(ref cb, "PP4_COUNTERS", ref fldinfo, ref tag);
				if (data.isValid() == 0)
					return false;
				data.close();

				data = new Data4(cb, "PP4_COUNTERS");
				Field4 fld_code = new Field4(data, "CODE");
				Field4 fld_curr_value = new Field4(data, "CURR_VALUE");
				Field4 fld_reset = new Field4(data, "RESET");
				Field4 fld_startat = new Field4(data, "STARTAT");
				Field4 fld_last_check = new Field4(data, "LAST_SET");

				// Seeds eleven counters, all starting at 0: CTR_DAY1 and CTR_DAY2 with RESET 1,
				// CTR_MONTH1 and CTR_MONTH2 with RESET 2, CTR_YEAR1 and CTR_YEAR2 with RESET 3,
				// and CTR_UNIQUE1 to CTR_UNIQUE5 with RESET 0. NOPT_1 is left blank.
				data.lockAll();
				data.appendStart();
				data.blank();
				fld_code.assign("CTR_DAY1\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(1);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_DAY2\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(1);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_MONTH1\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(2);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_MONTH2\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(2);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_YEAR1\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(3);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_YEAR2\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(3);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_UNIQUE1\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(0);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_UNIQUE2\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(0);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_UNIQUE3\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(0);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_UNIQUE4\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(0);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.appendStart();
				data.blank();
				fld_code.assign("CTR_UNIQUE5\0");
				fld_curr_value.assignInt(0);
				fld_reset.assignInt(0);
				fld_startat.assignInt(0);
				fld_last_check.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				data.append();

				data.unlock();
			}
			// Closes whichever handle is current: the one that was opened, or the one reopened
			// after creating and seeding.
			data.close();
			#endregion

			return true;
		}

		#endregion

		#region constructor / destructor
		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			// Identity values are fixed. Filename must match the name ImportItem passes to
			// FindComponent and the name used for the wizard registry lookup.
			g_computer = Computer;
			g_name = "Templates";
			g_filename = "PPE_TEMPLATES.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "Template";
			g_desc = "E-mail, tag and disclaimer templates and the message fields of the Policy Patrol Email Server Version 5.0";
			g_guid = new Guid("{A67A62E6-C14F-42BF-9379-F1C44811C338}");
			g_createfolder = true;
			g_licenseisvalid = Computer.HasValidLicense;
			g_wizardsize = new Size(768, 548);
			g_propertysize = new Size(768, 600);
		}

		/// <summary>
		/// Always reports PPE_OPTIONS.DLL as the parent and returns true.
		/// </summary>
		public override bool HasParentComponent(out string ComponentName)
		{
			ComponentName = "PPE_OPTIONS.DLL";
			return true;
		}

		/// <summary>
		/// After this call the getters build fresh controls, because both cache fields are reset to
		/// null.
		/// </summary>
		public override void DisposeEx()
		{
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
			if (g_tasklist != null) g_tasklist.Dispose();
			g_tasklist = null;
		}
		
		#endregion

		#region Import / Export
		/// <summary>
		/// An empty IDs array leaves the document unchanged. The XPath expects the root element to
		/// be POLICYPATROL, and a missing TEMPLATES element is appended under the document element.
		/// </summary>
		public override bool ExportItem(PP_Folder Folder, Int32[] IDs, XmlDocument xmlDoc) 
		{
			if (IDs.Length > 0)
			{
				XmlElement xmlroot = (XmlElement)xmlDoc.SelectSingleNode("POLICYPATROL/TEMPLATES");
				if (xmlroot == null)
				{
					xmlroot = xmlDoc.CreateElement("TEMPLATES");
					xmlDoc.DocumentElement.AppendChild(xmlroot);
				}

				foreach(int id in IDs)
				{
					// An ID already exported as a TEMPLATE element is skipped, so passing
					// duplicate IDs, or calling again for the same IDs, adds nothing.
					if (xmlDoc.SelectSingleNode("POLICYPATROL/TEMPLATES/TEMPLATE[@id=" + id + "]") == null)
					{
						CreateTemplateNode(Folder, id, xmlDoc, xmlroot);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Seeks the ID on the TAG_PK index, where a return of 0 means a match. If there is no
		/// match, nothing is appended but true is still returned.
		/// </summary>
		private bool CreateTemplateNode(PP_Folder Folder, int TemplateID, XmlDocument xmlDoc, XmlElement xmlTemplatesNode)
		{
			Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
			data.select("TAG_PK");
			if (data.seek(TemplateID) == 0)
			{
				XmlElement xmlTemplateItem = xmlDoc.CreateElement("TEMPLATE");
				xmlTemplatesNode.AppendChild(xmlTemplateItem);
				// Always empty here, so ImportItem of this output uses the default import folder.
				xmlTemplateItem.SetAttribute("customFolderName", "");
				XmlElement xmlFieldsNode = xmlDoc.CreateElement("FIELDS");
				xmlTemplateItem.AppendChild(xmlFieldsNode);
				// Field numbers are 1-based, so a table with 17 fields is read as i = 1 to 17.
				for (short i = 1; i < (data.numFields()+1); i++)
				{
					Field4 fld;
					Field4memo fldMemo;
					
					fld = new Field4(data, i);
					fldMemo = new Field4memo(data, i);

					XmlElement xmlFieldItem = xmlDoc.CreateElement("FIELD");
					xmlFieldsNode.AppendChild(xmlFieldItem);

					xmlFieldItem.SetAttribute("fldName", fld.name());
					xmlFieldItem.SetAttribute("fldNum", i.ToString());
					xmlFieldItem.SetAttribute("fldType", fld.type().ToString());

					switch (fld.name())
					{
						// FOLDER_ID is not exported. ImportItem writes the destination folder's ID
						// instead.
						case "FOLDER_ID":
							xmlFieldsNode.RemoveChild(xmlFieldItem);
							continue;
							
						// TMPL_ID and NAME are also copied onto the TEMPLATE element as id and
						// name attributes, which ImportItem reads for clash checks.
						case "TMPL_ID":
							xmlTemplateItem.SetAttribute("id", fld.getInt().ToString());
							xmlFieldItem.InnerText = fld.getInt().ToString() ;
							continue;

						case "NAME":
							xmlTemplateItem.SetAttribute("name", fld.str());
							xmlFieldItem.InnerText = fld.str();
							continue;
					}

					// Memo fields are read through the memo accessor, numeric fields as integers,
					// and everything else as a string.
					switch (fld.type())
					{
						case 'M':
							xmlFieldItem.InnerText = fldMemo.str();
							continue;
						
						case 'N':
							xmlFieldItem.InnerText = fld.getInt().ToString();
							continue;

						default:
							xmlFieldItem.InnerText = fld.str();
							continue;
					}
				}
			}
			data.close();
			
			return true;
		}

		/// <summary>
		/// Folder is used only to reach the computer's codebase. Each record goes to the folder
		/// returned by GetImportFolder. TEMPLATE elements for which no import folder is found are
		/// skipped, and the method always returns true.
		/// </summary>
		public override bool ImportItem(PP_Folder Folder, XmlDocument xmlDoc, Hashtable translatedIDList)
		{
			foreach (XmlElement xmlItem in xmlDoc.SelectNodes("POLICYPATROL/TEMPLATES/TEMPLATE"))
			{
				PP_Component cmp = Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL");
				if (cmp != null)
				{
					string customPath = MiscUtils.XmlGetAttributeStrValue(xmlItem.Attributes, "customFolderName");
					PP_Folder f = null;
					if (customPath.Length > 0)
					{
						f = cmp.GetImportFolder(customPath);
					}
					else
					{
						f = cmp.GetImportFolder();
					}

					if (f != null)
					{
						string strName = MiscUtils.XmlGetAttributeStrValue(xmlItem.Attributes, "name");
						
						// check if the template name already exists in the folder
						// if exists, create a new name
						if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "NAME", strName, true, "FOLDER_ID", f.FolderID))
						{
							// Suffixes count up from 1 until a free name is found. If "Welcome"
							// and "Welcome(1)" both exist in the folder, the record is stored as
							// "Welcome(2)".
							int n = 1;
							string strTemp = "";
							do
							{
								strTemp = strName + "(" + (n++) + ")";
							} while (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "NAME", strTemp, true, "FOLDER_ID", f.FolderID));
							strName = strTemp;
						}

						// check if the imported objects has an ident value already in use - if so assign a new id
						int itemPrevIdent = MiscUtils.XmlGetAttributeIntValue(xmlItem.Attributes, "id", 0);
						if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + itemPrevIdent.ToString()))
						{
							int newID = itemPrevIdent;
							itemPrevIdent = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID");
							
							if (!translatedIDList.ContainsKey(newID))
								translatedIDList.Add(newID, itemPrevIdent);
						}


						//Create the Template Data
						Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
						Field4 fld_tmpl_id = new Field4(data, "TMPL_ID");
						Field4 fld_name = new Field4(data, "NAME");
						Field4 fld_desc = new Field4(data, "DESC");
						Field4 fld_type = new Field4(data, "TYPE");
						Field4 fld_format = new Field4(data, "FORMAT");
						Field4memo fld_subject = new Field4memo(data, "SUBJECT");
						Field4memo fld_html = new Field4memo(data, "HTML");
						Field4memo fld_plain = new Field4memo(data, "PLAIN");
						Field4memo fld_rtf = new Field4memo(data, "RTF");
						Field4memo fld_attach = new Field4memo(data, "ATTACH");
						Field4 fld_codepage = new Field4(data, "CODEPAGE");
						Field4 fld_folder_id = new Field4(data, "FOLDER_ID");
						Field4 fld_cdate = new Field4(data, "C_DATE");
						Field4 fld_cuser = new Field4(data, "C_USER");
						Field4 fld_lmdate = new Field4(data, "LM_DATE");
						Field4 fld_lmuser = new Field4(data, "LM_USER");


						// Each value is looked up by FIELD fldName, so every listed field must be
						// present in the element. String fields written with assign get a trailing
						// terminator, while assignUnicode values are passed as they are.
						data.lockAll();
						data.appendStart();
						data.blank();
						fld_tmpl_id.assignInt(itemPrevIdent);
						fld_name.assignUnicode(strName);
						fld_desc.assignUnicode(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_desc.name() + "']").InnerText);
						fld_type.assignInt(Convert.ToInt32(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_type.name() + "']").InnerText));
						fld_format.assignInt(Convert.ToInt32(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_format.name() + "']").InnerText));
						fld_subject.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='SUBJECT']").InnerText + "\0");
						fld_html.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='HTML']").InnerText + "\0");
						fld_plain.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='PLAIN']").InnerText + "\0");
						fld_rtf.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='RTF']").InnerText + "\0");
						fld_attach.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='ATTACH']").InnerText + "\0");
						fld_codepage.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_codepage.name() + "']").InnerText + "\0");
						fld_folder_id.assignInt(f.FolderID);
						fld_cdate.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_cdate.name() + "']").InnerText + "\0");
						fld_cuser.assignUnicode(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_cuser.name() + "']").InnerText);
						fld_lmdate.assign(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_lmdate.name() + "']").InnerText + "\0");
						fld_lmuser.assignUnicode(xmlItem.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_lmuser.name() + "']").InnerText);

						data.append();
						data.unlock();
						data.close();
					}
				}
			}
			
			return true;
		}

		#endregion
	}
}
