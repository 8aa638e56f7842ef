/*
 * Plugs a filter component into the administration host and keeps its tables and XML exchange
 * format. It gives the host fixed metadata, icons, wizard steps, property pages and cached task
 * controls, and builds and seeds two CodeBase tables, PP4_FILTERS and PP4_FILTER_ELEMS, whose rows
 * are linked by FLT_ID. Export runs ExportItem, then CreateFilterNode, then CreateFilterElemsNode,
 * and writes POLICYPATROL/FILTERS/FILTER nodes with FIELDS and ELEMS children. ImportItem reads
 * that same shape back, renaming filters whose names clash and renumbering IDs that clash. The
 * cached taskpad and tasklist live until DisposeEx, and the tables must exist before export or
 * import opens them by name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  /// <summary>
  /// Each instance belongs to one computer and reads that computer's license state. Most members
  /// return constant values set in the constructor, while the UI objects are cached per instance.
  /// </summary>
  public class ComponentDescriptor : BaseComponentDescriptor
  {
    /// <summary>
    /// The owning computer. ShowComponentIcon reads its license type on every call.
    /// </summary>
    private PP_Computer g_computer       = null;
    private string      g_name           = null;
    private string      g_filename       = null;
    private string      g_version        = null;
    private string      g_copyright      = null;
    private string      g_type           = null;
    private string      g_desc           = null;
    private Guid        g_guid           = Guid.Empty;
    private bool        g_createfolder   = false;
    /// <summary>
    /// Copied from the computer once, in the constructor; LicenseIsValid returns this copy and does
    /// not ask the computer again.
    /// </summary>
    private bool        g_licenseisvalid = false;
    
    /// <summary>
    /// Loaded from the embedded bitmap on the first ComponentIcon read and returned as the same
    /// object afterwards.
    /// </summary>
    private Image   g_componentimage  = null;
    /// <summary>
    /// Built on the first GetDefaultTaskpad call and shared by every later call until DisposeEx
    /// clears it.
    /// </summary>
    private ucBaseTaskpad g_taskpad    = null;
    private ucBaseTasklist g_tasklist  = null;
    /// <summary>
    /// Starting minimum sizes for the wizard and the property dialog; the host may change them
    /// through the matching properties.
    /// </summary>
    private Size    g_wizardsize      = new Size(768, 548);
    private Size    g_propertysize    = new Size(768, 600);

    /// <summary>
    /// Created by PP_Computer.LoadComponents for the computer it loads the component on
    /// </summary>
    public ComponentDescriptor(PP_Computer Computer)
    {
      g_computer       = Computer;
      g_name           = "Filters";
      g_filename       = "PPE_FILTERS.DLL";
      g_version        = "5.0.0.0";
      g_copyright      = "QuariTo, Inc. 2002 - 2006";
      g_type           = "Filter";
      g_desc           = "Word, attachment and e-mail filters of the Policy Patrol Email Server Version 5.0";
      g_guid           = new Guid("{101E6C30-7F08-4758-A007-58214DF51D62}");
      g_createfolder   = true;
      // This snapshot is taken here, so a license change after construction is not seen through
      // LicenseIsValid.
      g_licenseisvalid = Computer.HasValidLicense;
    }

    /// <summary>
    /// The result depends only on the computer's current license type, so it can change between
    /// calls, unlike LicenseIsValid.
    /// </summary>
    public override bool ShowComponentIcon()
    {
      // The icon is shown only for these license types.
      if (g_computer.LicenseType == PP_LicenseTypeEnum.AntiSpam || 
        g_computer.LicenseType     == PP_LicenseTypeEnum.Disclaimers ||
        g_computer.LicenseType     == PP_LicenseTypeEnum.Enterprise ||
        g_computer.LicenseType     == PP_LicenseTypeEnum.Zip||
        g_computer.LicenseType     == PP_LicenseTypeEnum.DisclaimersAndAntiSpam ||
        g_computer.LicenseType     == PP_LicenseTypeEnum.DisclaimersAndArchiving)
      {
        return true;
      }

      return false;
    }
    public override Guid     GUID             { get { return g_guid; } }
    public override string   Filename         { get { return g_filename; } }
    public override string   Name             { get { return g_name; } }
    public override string   Copyright        { get { return g_copyright; } }
		public override string   Version          { get { return g_version; } }
    public override string   Description      { get { return g_desc; } }
    public override string   Type             { get { return g_type; } }
    public override bool     LicenseIsValid   { get { return g_licenseisvalid; } }
    public override bool     CreateDefaultFolder { get { return g_createfolder; } }
    /// <summary>
    /// A new empty array is returned on each read, so no default subfolders are created under the
    /// default folder.
    /// </summary>
    public override PP_ChildFolder[] CreateDefaultSubFolders { get { return new PP_ChildFolder[0]; } }

    public override Image ComponentIcon
    {
      get 
      {
        // The bitmap is read from the assembly's manifest resources only once per instance; later
        // reads reuse the loaded image.
        if(g_componentimage == null)
        {
          g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Symbol Filter.bmp"));
        }

        return g_componentimage;
      }
    }
    
    /// <summary>
    /// The Type argument is not used, so every child folder gets the same icon, and a new Image is
    /// built from the resource stream on each call.
    /// </summary>
    public override Image ChildFolderIcon(string Type)
    {
      return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
    }
    
    /// <summary>
    /// Only the first call's status bar handler is passed to the taskpad; later calls get the
    /// cached control whatever handler or component they pass.
    /// </summary>
    public override ucBaseTaskpad   GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component) 
    { 
      if (g_taskpad == null)
      {
        g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
      }
      return g_taskpad; 
    }
    /// <summary>
    /// Works like GetDefaultTaskpad: the first handler wins, the Folder argument is ignored, and
    /// the control is reused until DisposeEx.
    /// </summary>
    public override ucBaseTasklist   GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder) 
    { 
      if (g_tasklist == null)
      {
        g_tasklist = new ucDefTasklist(StatusbarEventHandler);
      } 
      return g_tasklist; 
    }
    public override Size    MinimumWizardSize     { get { return g_wizardsize; }   set { g_wizardsize = value; } }
    public override Size    MinimumPropertiesSize { get { return g_propertysize; } set { g_propertysize = value; } }
    
    /// <summary>
    /// The welcome step is skipped when RegUtils, keyed by this component's file name, says so.
    /// Each call returns a new step control.
    /// </summary>
    public override BaseUCWizard GetFirstWizardStep()
    {
      if (RegUtils.SkipWelcomStepInWizard(Filename) == true)
      {
        return new ucStep1();
      }

      return new ucStep0();
    }
    
    /// <summary>
    /// Every known type gets three pages: a type-specific first page, then the same two shared
    /// pages. FILE and ATTACH share one page set. Any other type string returns null.
    /// </summary>
    public override Control[] GetItemPropertyPages(string Type)
    { 
      Control[] uc = null;

      if (Type.Equals("WORD") == true)
      {
        uc = new Control[3];
        uc[0] = new ucStep2_word();
        uc[1] = new ucStep3();
        uc[2] = new ucStepModified();
      }
      else if (Type.Equals("FILE") == true || Type.Equals("ATTACH") == true)
      {
        uc = new Control[3];
        uc[0] = new ucStep2_file();
        uc[1] = new ucStep3();
        uc[2] = new ucStepModified();
      }
      else if (Type.Equals("EMAIL") == true)
      {
        uc = new Control[3];
        uc[0] = new ucStep2_email();
        uc[1] = new ucStep3();
        uc[2] = new ucStepModified();
      }

			return uc;
    }

    /// <summary>
    /// Returns a new instance of the type-specific first page only, for EMAIL, WORD or FILE; any
    /// other name returns null.
    /// </summary>
    public override Control GetItemPropertyPage(string Name)
    {
      switch (Name)
      {
        case "EMAIL": { return new ucStep2_email(); } 
        case "WORD" : { return new ucStep2_word();  } 
        case "FILE" : { return new ucStep2_file();  } 
      }
      return null;
    }
    
    /// <summary>
    /// Always names the same fixed parent component file and returns true.
    /// </summary>
    public override bool            HasParentComponent(out string ComponentName)
    {
      ComponentName = "PPE_OPTIONS.DLL";
      return true;
    }

    /// <summary>
    /// Adds no menu items of its own and passes every argument and out value through to the base
    /// class.
    /// </summary>
    public override bool HasContextMenuItems(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_SelectionType SelType, QuariTo.PolicyPatrol.Email.Administration.Utils.PP_SelectionAt SelAt, QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ItemType ItemType, QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ItemFileAccessMode FileAccessMode, bool Read_ValidLicense, bool ReadWrite_ValidLicense, out string[] Names, out string[] ButtonImageKeys, out Shortcut[] Shortcuts)
    {
      return base.HasContextMenuItems(SelType, SelAt, ItemType, FileAccessMode, Read_ValidLicense, ReadWrite_ValidLicense, out Names, out ButtonImageKeys, out Shortcuts);
    }
    
    /// <summary>
    /// A failed open of a table counts as the table being absent, and the table is then created.
    /// Only a new PP4_FILTERS table gets the four seed rows, but the exclude-whitelist row 1100003
    /// is checked for in every case. PP4_FILTER_ELEMS is created empty. False is returned only when
    /// a create does not give a valid table.
    /// </summary>
    public override bool            CreateTableStructure(Code4 cb)
    {
      // open the data file
      Data4 data = new Data4();

      Field4info fielddef = new Field4info(ref cb);
      Tag4info   tagdef   = new Tag4info(cb);

      data.open(ref cb, "PP4_FILTERS");      

      // The open error is reset at once so the create call and later opens on the same cb do not
      // see a stale error.
      if (cb.errorCode != 0)
      {
        cb.errorCode = 0;
        fielddef.add("FLT_ID",   'N', 10, 0, 1 );
        fielddef.add("NAME",     'W', 200, 0, 1 );
        fielddef.add("DESC",     'W', 400, 0, 1 );
        fielddef.add("TYPE",     'N', 1, 0, 1 );
        fielddef.add("USE_SCORE",'N', 1, 0, 1);
        fielddef.add("WHOLE_WORD",'N', 1, 0, 1);
        fielddef.add("THRESHOLD", 'N', 10, 0, 1);
        fielddef.add("FOLDER_ID", 'N', 10, 0, 1 );
        // C_DATE and LM_DATE are 15 wide; the yyyyMMddHHmmss stamps written later are 14
        // characters, for example 20240101120000, plus the appended NUL.
        fielddef.add("C_DATE",   'C', 15, 0, 1 );
        fielddef.add("C_USER",   'W', 100, 0, 1 );
        fielddef.add("LM_DATE",  'C', 15, 0, 1 );
        fielddef.add("LM_USER",  'W', 100, 0, 1 );
        
        // Indexes the table by FLT_ID (TAG_PK, which seeks use), by TYPE and by FOLDER_ID.
        tagdef = new Tag4info(cb);
        tagdef.add("TAG_PK",     "FLT_ID",       "", 20, 0);
        tagdef.add("TAG_TYPE",   "TYPE",         "", 0, 0);
        tagdef.add("TAG_FOLDER", "FOLDER_ID",    "", 0, 0);

        data.create(ref cb, "PP4_FILTERS", ref fielddef, ref tagdef);

        // isValid returning 0 means the create did not give a usable table, so nothing is seeded.
        if (data.isValid() == 0)
        {
          return false;
        }

        // These field handles act on the current record buffer, so each assign below writes into
        // the record being built between appendStart and append.
        Field4 fld_FLT_ID  = new Field4(data, "FLT_ID");
        Field4 fld_NAME    = new Field4(data, "NAME");
        Field4 fld_DESC    = new Field4(data, "DESC");
        Field4 fld_TYPE    = new Field4(data, "TYPE");
        Field4 fld_ISWW   = new Field4(data, "WHOLE_WORD");
        Field4 fld_USESC   = new Field4(data, "USE_SCORE");
        Field4 fld_THLD    = new Field4(data, "THRESHOLD");
        Field4 fld_FID = new Field4(data, "FOLDER_ID");
        Field4 fld_C_DATE  = new Field4(data, "C_DATE");
        Field4 fld_C_USER  = new Field4(data, "C_USER");
        Field4 fld_LM_DATE = new Field4(data, "LM_DATE");
        Field4 fld_LM_USER = new Field4(data, "LM_USER");
 
        // add records
        data.lockAll();
        
        // Each seed row follows the same order: appendStart, blank so that columns not assigned
        // (such as USE_SCORE and THRESHOLD) start empty, the assigns, then append.
        data.appendStart();
        data.blank();
        // Seed IDs run from 1000001 to 1000004. The two email lists get TYPE 3 and the two word
        // lists get TYPE 1, all with folder id 0.
        fld_FLT_ID.assignInt(1000001);
        fld_TYPE.assignInt(3);
        fld_NAME.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EMAILBLACKLISTNAME"));
        fld_DESC.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EMAILBLACKLISTDESC"));
        fld_FID.assignInt(0);
        // The timestamp is passed as text with a NUL terminator, the same form that import uses
        // for date columns.
        fld_C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_C_USER.assignUnicode("Policy Patrol");
        fld_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_LM_USER.assignUnicode("Policy Patrol");
        data.append();
        
        data.appendStart();
        data.blank();
        fld_FLT_ID.assignInt(1000002);
        fld_TYPE.assignInt(1);
        fld_NAME.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_WORDBLACKLISTNAME"));
        fld_DESC.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_WORDBLACKLISTDESC"));
        fld_FID.assignInt(0);
        fld_C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_C_USER.assignUnicode("Policy Patrol");
        fld_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_LM_USER.assignUnicode("Policy Patrol");
        data.append();
        
        data.appendStart();
        data.blank();
        fld_FLT_ID.assignInt(1000003);
        fld_TYPE.assignInt(3);
        fld_NAME.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EMAILWHITELISTNAME"));
        fld_DESC.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EMAILWHITELISTDESC"));
        fld_FID.assignInt(0);
        fld_C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_C_USER.assignUnicode("Policy Patrol");
        fld_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_LM_USER.assignUnicode("Policy Patrol");
        data.append();
        
        data.appendStart();
        data.blank();
        fld_FLT_ID.assignInt(1000004);
        fld_TYPE.assignInt(1);
        // Of the seed rows, only the word whitelist sets WHOLE_WORD to 1; the other three leave it
        // blank.
        fld_ISWW.assignInt(1);
        fld_NAME.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_WORDWHITELISTNAME"));
        fld_DESC.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_WORDWHITELISTDESC"));
        fld_FID.assignInt(0);
        fld_C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_C_USER.assignUnicode("Policy Patrol");
        fld_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_LM_USER.assignUnicode("Policy Patrol");
        data.append();
        
        data.unlock();
      }

      // add the exclude whitelist if it doesn't exist yet
      data.select("TAG_PK");
      // A nonzero seek result means that no row with key 1100003 exists. This runs for new and old
      // tables alike, so a table created earlier without this row gets it here.
      if (data.seek(1100003) != 0)
      {
        Field4 fld_FLT_ID  = new Field4(data, "FLT_ID");
        Field4 fld_NAME    = new Field4(data, "NAME");
        Field4 fld_DESC    = new Field4(data, "DESC");
        Field4 fld_TYPE    = new Field4(data, "TYPE");
        Field4 fld_ISWW    = new Field4(data, "WHOLE_WORD");
        Field4 fld_USESC   = new Field4(data, "USE_SCORE");
        Field4 fld_THLD    = new Field4(data, "THRESHOLD");
        Field4 fld_FID     = new Field4(data, "FOLDER_ID");
        Field4 fld_C_DATE  = new Field4(data, "C_DATE");
        Field4 fld_C_USER  = new Field4(data, "C_USER");
        Field4 fld_LM_DATE = new Field4(data, "LM_DATE");
        Field4 fld_LM_USER = new Field4(data, "LM_USER");
 
        // add records
        data.lockAll();
        
        data.appendStart();
        data.blank();
        fld_FLT_ID.assignInt(1100003);
        fld_TYPE.assignInt(3);
        fld_NAME.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EXCLUDEWHITELISTNAME"));
        fld_DESC.assignUnicode(ResourceUtils.GetString("PP4_FILTERS_COMPONENT_DATABASE_EXCLUDEWHITELISTDESC"));
        fld_FID.assignInt(0);
        fld_C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_C_USER.assignUnicode("Policy Patrol");
        fld_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
        fld_LM_USER.assignUnicode("Policy Patrol");
        data.append();
        // The lock taken just above is released once this single row is appended.
        data.unlock();
      }

      // The filters table is closed before the variable is reused for the elements table.
      data.close();

      // open the elements datafile
      data = new Data4();
      
      // New field and tag definitions are built, because the ones above belong to the first table.
      fielddef = new Field4info(ref cb);
      tagdef   = new Tag4info(cb);

      data.open(ref cb, "PP4_FILTER_ELEMS");            
      
      // The elements table uses the same rule: an open error means the table is created, and no
      // rows are seeded.
      if (cb.errorCode != 0)
      {
        cb.errorCode = 0;
        // Element rows point to their filter through FLT_ID. Several rows can share one FLT_ID,
        // and CreateFilterElemsNode walks them with seekNext.
        fielddef.add("FLT_ID",     'N', 10, 0, 1 );
        fielddef.add("DATA",       'W', 200, 0, 1 );
        fielddef.add("DATA2",      'C', 100, 0, 1 );
        fielddef.add("DATA_HASH",  'N', 15, 0, 1 );
        fielddef.add("DATA_HASH2", 'N', 15, 0, 1 );
        fielddef.add("ALT_HASH",   'C', 41, 0, 1 );
        fielddef.add("ALT_HASH2",  'C', 41, 0, 1 );
        fielddef.add("DATA_REGEX", 'W', 250, 0, 1 );
        fielddef.add("IS_REGEX",   'N', 1, 0, 1 );
        fielddef.add("HAS_WLDCRD", 'N', 1, 0, 1 );
        fielddef.add("CASE_SENS",  'N', 1, 0, 1 ); 
        fielddef.add("MULTI_CNT",  'N', 1, 0, 1 );
        fielddef.add("SCORE",      'N', 10, 0, 1 );

        tagdef = new Tag4info(cb);
        // TAG_PK on FLT_ID is the index that export seeks on; the other tags index the data, hash,
        // regex and wildcard columns.
        tagdef.add("TAG_PK",   "FLT_ID",     "", 0, 0);
        tagdef.add("TAG_DATA", "DATA",       "", 0, 0);
        tagdef.add("TAG_DATA2","DATA2",       "", 0, 0);
        tagdef.add("TAG_HSH",  "DATA_HASH",  "", 0, 0);
        tagdef.add("TAG_HSH2", "DATA_HASH2", "", 0, 0);
        tagdef.add("TAG_AHSH", "ALT_HASH",   "", 0, 0);
        tagdef.add("TAG_AHSH2","ALT_HASH2",   "", 0, 0);
        tagdef.add("TAG_REGX", "IS_REGEX",   "", 0, 0);
        tagdef.add("TAG_WLDC", "HAS_WLDCRD",   "", 0, 0);

        data.create(ref cb, "PP4_FILTER_ELEMS", ref fielddef, ref tagdef);

        // Returns false if the elements table could not be created; the filters table created
        // above stays in place.
        if (data.isValid() == 0)
        {
          return false;
        }
      }

      // Also reached when both tables already existed, so true means both tables are now in place.
      data.close();
      return true;      
    }

    /// <summary>
    /// Disposes the cached controls and clears the fields, so the next GetDefaultTaskpad or
    /// GetDefaultTasklist call builds new ones.
    /// </summary>
    public override void DisposeEx()
    {
      if (g_taskpad != null)
      {
        g_taskpad.Dispose();
      }
      g_taskpad = null;

      if (g_tasklist != null)
      {
        g_tasklist.Dispose();
      }
      g_tasklist = null;
    }

    /// <summary>
    /// With an empty ID array the document is left unchanged. Any ID that has no row in PP4_FILTERS
    /// is skipped without error, and true is returned either way.
    /// </summary>
    public override bool ExportItem(PP_Folder Folder, int[] IDs, XmlDocument xmlDoc)
    {
      XmlElement xmlFiltersNode;
      
      if (IDs.Length > 0)
      {
        // check if the exportfilters node already exists, if not, then create one
        xmlFiltersNode = (XmlElement)xmlDoc.SelectSingleNode("POLICYPATROL/FILTERS");
        // A FILTERS node is created under the document's root only if POLICYPATROL/FILTERS is not
        // found. That lookup path assumes a POLICYPATROL root, the same path ImportItem reads.
        if (xmlFiltersNode == null)
        {
          xmlFiltersNode = xmlDoc.CreateElement("FILTERS");
          xmlDoc.DocumentElement.AppendChild(xmlFiltersNode);
        }

        // for every ID, check if it's already in the document. if not, then create an exportfilter node for it!
        foreach(int ID in IDs)
        {
          // IDs already exported are skipped. For IDs {5, 5}, or the same ID in a second call,
          // only one FILTER node with id 5 is written.
          if (xmlDoc.SelectSingleNode("POLICYPATROL/FILTERS/FILTER[@id=" + ID.ToString() + "]") == null)
          {
            CreateFilterNode(Folder, ID, xmlDoc, xmlFiltersNode);
          }
        }
      }
      
      return true;
    }

    /// <summary>
    /// Seeks the filter by primary key. If it is found, a FILTER node with id and name attributes
    /// and one FIELD per column (FOLDER_ID excepted) is written, and then its elements are added.
    /// If it is not found, nothing is written, and true is still returned.
    /// </summary>
    private bool CreateFilterNode(PP_Folder Folder, int FilterID, XmlDocument xmlDoc, XmlElement xmlFiltersNode)
    {
      // open the database
      Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");

      // seek to the correct record
      data.select("TAG_PK");
      if (data.seek(FilterID) == 0)
      {
        XmlElement xmlFilterNode;
        XmlElement xmlFieldsNode;
        XmlElement xmlFieldNode;

        xmlFilterNode = xmlDoc.CreateElement("FILTER");
        xmlFiltersNode.AppendChild(xmlFilterNode);
        
        // Always written empty, so ImportItem uses the component's default import folder for
        // filters exported here.
        xmlFilterNode.SetAttribute("customFolderName", "");

        // filter fields
        xmlFieldsNode = xmlDoc.CreateElement("FIELDS");
        xmlFilterNode.AppendChild(xmlFieldsNode);

        // go through all the available fields in the database
        for (short n = 1; n < data.numFields() + 1; n++)
        {
          Field4 field = new Field4(data, n);
          // A memo handle is made for every column, but it is read only when the type switch below
          // finds an 'M' field.
          Field4memo fieldmemo = new Field4memo(data, n);

          xmlFieldNode = xmlDoc.CreateElement("FIELD");
          xmlFieldsNode.AppendChild(xmlFieldNode);
          xmlFieldNode.SetAttribute("fldName", field.name());
          xmlFieldNode.SetAttribute("fldNum", n.ToString());
          xmlFieldNode.SetAttribute("fldType", field.type().ToString());

          #region special fields
          switch (field.name())
          {
            // The source folder id is dropped, because import sets FOLDER_ID to the target folder.
            // The continue skips the type switch for this column.
            case "FOLDER_ID": 
              {
                xmlFieldsNode.RemoveChild(xmlFieldNode);
                continue;
              }
            // The id also goes on the FILTER element, where ExportItem's duplicate check and
            // ImportItem's ID clash check look for it.
            case "FLT_ID": 
              {
                xmlFilterNode.SetAttribute("id", field.getInt().ToString());
                xmlFieldNode.InnerText = field.getInt().ToString();
                continue;
              }
            // The name is copied to an attribute because ImportItem reads it from there for its
            // name clash check.
            case "NAME": 
              {
                xmlFilterNode.SetAttribute("name", field.str());
                xmlFieldNode.InnerText = field.str();
                continue;
              }
          }
          #endregion

          // Every other column is written as text according to its type code: memo text, numbers
          // through getInt, and str() for the rest.
          switch (field.type())
          {
            case 'M': // memo fields are handled differently (the's is no function to get the string directly)
              { 
                xmlFieldNode.InnerText = fieldmemo.str();
                break;
              }
            case 'N': // for ints we have to convert them as well
              { 
                xmlFieldNode.InnerText = field.getInt().ToString();
                break;
              }
            default:
              {
                xmlFieldNode.InnerText = field.str();
                break;
              }
          }
        }

        // Elements are exported only when the filter row itself was found, so an ELEMS node never
        // appears without its filter's fields.
        CreateFilterElemsNode(Folder, FilterID, xmlDoc, xmlFilterNode);
      }

      data.close();
      return true;
    }

    /// <summary>
    /// Seeks the first element row whose FLT_ID equals FilterID and walks forward through the rows
    /// with the same key. If no row matches, no ELEMS node is created, and import then adds no
    /// element rows for that filter.
    /// </summary>
    private bool CreateFilterElemsNode(PP_Folder Folder, int FilterID, XmlDocument xmlDoc, XmlElement xmlFilterNode)
    {
      // open the database
      Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");

      // seek to the correct record
      data.select("TAG_PK");
      if (data.seek(FilterID) == 0)
      {
        XmlElement xmlElemsNode;
        XmlElement xmlElemNode;
        XmlElement xmlFieldsNode;
        XmlElement xmlFieldNode;

        // filter elements
        xmlElemsNode = xmlDoc.CreateElement("ELEMS");
        xmlFilterNode.AppendChild(xmlElemsNode);

        // traverse through all filter elements for currently traversed filter
        do
        {
          // if this element has not been deleted, then export it
          if (data.deleted() == 0)
          {
            // Each row that is not deleted becomes an ELEM. Deleted rows are passed over, but the
            // walk carries on to the next matching row.
            xmlElemNode = xmlDoc.CreateElement("ELEM");
            xmlElemsNode.AppendChild(xmlElemNode);

            // filter element fields
            xmlFieldsNode = xmlDoc.CreateElement("FIELDS");
            xmlElemNode.AppendChild(xmlFieldsNode);

            // go through all the available fields in the database
            for (short n = 1; n < data.numFields() + 1; n++)
            {
              Field4 field = new Field4(data, n);
              Field4memo fieldmemo = new Field4memo(data, n);

              xmlFieldNode = xmlDoc.CreateElement("FIELD");
              xmlFieldsNode.AppendChild(xmlFieldNode);
              xmlFieldNode.SetAttribute("fldName", field.name());
              xmlFieldNode.SetAttribute("fldNum", n.ToString());
              xmlFieldNode.SetAttribute("fldType", field.type().ToString());

              switch (field.type())
              {
                case 'M': // memo fields are handled differently (the's is no function to get the string directly)
                  { 
                    xmlFieldNode.InnerText = fieldmemo.str();
                    break;
                  }
                case 'N': // for ints we have to convert them as well
                  { 
                    xmlFieldNode.InnerText = field.getInt().ToString();
                    break;
                  }
                default:
                  {
                    xmlFieldNode.InnerText = field.str();
                    break;
                  }
              }
            }  
          }
        }
        while (data.seekNext(FilterID) == 0);
      }

      data.close();
      return true; 
    }

    /// <summary>
    /// Handles each FILTER node on its own. A node is skipped without error when the filter
    /// component or a target folder cannot be found. Names that clash get a numbered suffix, IDs
    /// that clash are replaced, and true is always returned.
    /// </summary>
    public override bool ImportItem(PP_Folder Folder, XmlDocument xmlDoc, Hashtable translatedIDList)
    {
      foreach (XmlElement xmlFilterNode in xmlDoc.SelectNodes("POLICYPATROL/FILTERS/FILTER"))
      {
        // check if we have a filter component...
        PP_Component component = Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");

        if (component != null)
        {
          // check if the custom folder exists, otherwise we'll import into the default folder!
          string customFolderName = MiscUtils.XmlGetAttributeStrValue(xmlFilterNode.Attributes,"customFolderName");
          PP_Folder folder = null;
          if (customFolderName.Length > 0)
          {
            folder = component.GetImportFolder(customFolderName);
          }
          else
          {
            folder = component.GetImportFolder();
          }

          if (folder != null)
          {
            // check if the filtername already exists - if it exists, then continue searching for a filtername with an index
            string name = MiscUtils.XmlGetAttributeStrValue(xmlFilterNode.Attributes,"name");
            // A name clash counts only within the target folder, that is, the same NAME with the
            // same FOLDER_ID.
            if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", name, true, "FOLDER_ID", folder.FolderID))
            {
              int n = 1;
              string newName = "";

              do
              {
                // n is post-incremented, so the first candidate is suffix (1). For example, if
                // "Spam" and "Spam(1)" both exist, the loop tries "Spam(1)" and then picks
                // "Spam(2)".
                newName = name + "(" + n++ + ")";
              }
              while (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", newName, true, "FOLDER_ID", folder.FolderID));

              name = newName;
            }

            // check if the filterid already exists
            // -> if so, then change the currentid in the xml, so we can restore it later without a rebuildfilter
            // -> after this we'll get a new id
            int currentid = MiscUtils.XmlGetAttributeIntValue(xmlFilterNode.Attributes,"id",0);
            // ID clashes are checked across the whole table, not just the target folder, because
            // FLT_ID is the table's key.
            if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + currentid))
            {
              int oldID = currentid;
              currentid = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID");
              // Only the first mapping for an old id is recorded. If the same old id is renumbered
              // again later, the table keeps the earlier new id.
              if (!translatedIDList.ContainsKey(oldID))
              {
                translatedIDList.Add(oldID, currentid);
              }
            }
          
            // Both tables are opened for each imported filter and closed at the end of that
            // filter's pass.
            Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
            
            // declare filter fields
            Field4 fld_FLT_ID  = new Field4(data, "FLT_ID");
            Field4 fld_NAME    = new Field4(data, "NAME");
            Field4 fld_DESC    = new Field4(data, "DESC");
            Field4 fld_TYPE    = new Field4(data, "TYPE");
            Field4 fld_ISWW   = new Field4(data, "WHOLE_WORD");
            Field4 fld_USESC   = new Field4(data, "USE_SCORE");
            Field4 fld_THLD   = new Field4(data, "THRESHOLD");
            Field4 fld_FID = new Field4(data, "FOLDER_ID");
            Field4 fld_C_DATE  = new Field4(data, "C_DATE");
            Field4 fld_C_USER  = new Field4(data, "C_USER");
            Field4 fld_LM_DATE = new Field4(data, "LM_DATE");
            Field4 fld_LM_USER = new Field4(data, "LM_USER");
 
            Data4 dataelem           = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
            // declare filter element fields
            Field4 fld2_FLT_ID       = new Field4(dataelem, "FLT_ID");
            Field4 fld2_DATA         = new Field4(dataelem, "DATA");
            Field4 fld2_DATA2       = new Field4(dataelem, "DATA2");
            Field4 fld2_DATA_REGEX   = new Field4(dataelem, "DATA_REGEX");
            Field4 fld2_DATA_HASH    = new Field4(dataelem, "DATA_HASH");
            Field4 fld2_DATA_HASH2   = new Field4(dataelem, "DATA_HASH2");
            Field4 fld2_ALT_HASH     = new Field4(dataelem, "ALT_HASH");
            Field4 fld2_ALT_HASH2   = new Field4(dataelem, "ALT_HASH2");
            Field4 fld2_CASE_SENS    = new Field4(dataelem, "CASE_SENS");
            Field4 fld2_MULTI_CNT    = new Field4(dataelem, "MULTI_CNT");
            Field4 fld2_IS_REGEX     = new Field4(dataelem, "IS_REGEX");
            Field4 fld2_HAS_WLDCRD   = new Field4(dataelem, "HAS_WLDCRD");
            Field4 fld2_SCORE        = new Field4(dataelem, "SCORE");          

            // lock the database
            data.lockAll();

            // add filter record
            {
              data.appendStart();
              data.blank();
              fld_FLT_ID.assignInt(currentid);
              {
                // use the converted name if nescessary!
                fld_NAME.assignUnicode(name);
              }
              // Each value comes from the FIELD whose fldName equals this column's own name, so
              // the XML must contain a FIELD for every column read here.
              fld_DESC.assignUnicode(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_DESC.name() + "']").InnerText);
              fld_TYPE.assignInt(Convert.ToInt32(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_TYPE.name() + "']").InnerText));
              fld_ISWW.assignInt(Convert.ToInt32(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_ISWW.name() + "']").InnerText));
              fld_USESC.assignInt(Convert.ToInt32(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_USESC.name() + "']").InnerText));
              fld_THLD.assignInt(Convert.ToInt32(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_THLD.name() + "']").InnerText));
              // The folder id comes from the chosen target folder; export never writes one.
              fld_FID.assignInt(folder.FolderID);
              // Date text gets a NUL terminator, the same form used when the table was seeded.
              fld_C_DATE.assign(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_C_DATE.name() + "']").InnerText + '\0');
              fld_C_USER.assignUnicode(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_C_USER.name() + "']").InnerText);
              fld_LM_DATE.assign(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_LM_DATE.name() + "']").InnerText + '\0');
              fld_LM_USER.assignUnicode(xmlFilterNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld_LM_USER.name() + "']").InnerText);
              data.append();
            }
            // unlock the data
            data.unlock();

            // add filterelem records
            {
              // lock the database
              dataelem.lockAll();

              // go through all the elements that were exported
              foreach (XmlElement xmlElemNode in xmlFilterNode.SelectNodes("ELEMS/ELEM"))
              {
                dataelem.appendStart();
                dataelem.blank();

                // Every element gets currentid, so when the filter is renumbered its elements
                // follow the new id, not the one stored in the XML.
                fld2_FLT_ID.assignInt(currentid);
                fld2_DATA.assignUnicode(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_DATA.name() + "']").InnerText);
                fld2_DATA2.assign(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_DATA2.name() + "']").InnerText + '\0');
                fld2_DATA_REGEX.assignUnicode(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_DATA_REGEX.name() + "']").InnerText);
                fld2_DATA_HASH.assignInt(Convert.ToInt32(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_DATA_HASH.name() + "']").InnerText));
                fld2_DATA_HASH2.assignInt(Convert.ToInt32(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_DATA_HASH2.name() + "']").InnerText));
                fld2_ALT_HASH.assign(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_ALT_HASH.name() + "']").InnerText + '\0');
                fld2_ALT_HASH2.assign(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_ALT_HASH2.name() + "']").InnerText + '\0');
                fld2_CASE_SENS.assignInt(Convert.ToInt32(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_CASE_SENS.name() + "']").InnerText));
                fld2_MULTI_CNT.assignInt(Convert.ToInt32(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_MULTI_CNT.name() + "']").InnerText));
                fld2_IS_REGEX.assignInt(Convert.ToInt32(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_IS_REGEX.name() + "']").InnerText));
                fld2_HAS_WLDCRD.assignInt(Convert.ToInt32(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_HAS_WLDCRD.name() + "']").InnerText));
                fld2_SCORE.assignInt(Convert.ToInt32(xmlElemNode.SelectSingleNode("FIELDS/FIELD[@fldName='" + fld2_SCORE.name() + "']").InnerText));

                dataelem.append();
              }

              // unlock the database
              dataelem.unlock();
              // The elements table is closed here; the filters table is closed just after this
              // block.
              dataelem.close();
            }

            data.close();
          }
        }      
      }
      return true;
    }
  }
}
