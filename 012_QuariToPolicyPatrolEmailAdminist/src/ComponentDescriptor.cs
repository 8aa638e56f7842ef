/*
 * Describes the anti-spam component to the administration console and answers everything the
 * console asks of it. It supplies fixed identity values, the eight default child folders, icons
 * and display names, taskpad and tasklist controls, a wizard first step, property page sets, and
 * the database tables the component needs. A single type string such as "DNSBL" or "CR" links
 * these parts. CreateDefaultSubFolders tags each folder with that string, and ChildFolderIcon,
 * ChildFolderName, GetDefaultTasklist and FolderVisibility switch on it. Controls are cached in
 * fields on first request and released by DisposeEx. CreateTableStructure opens each CodeBase
 * table, creates it when the open fails, and then seeds any missing fixed action rows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Each instance is bound to the computer passed to its constructor. The controls it caches
	/// belong to that instance alone, so two descriptors never share a taskpad or a tasklist.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		/// <summary>
		/// Holds the computer handed to the constructor for the life of the descriptor. The license
		/// flag is read from it only once, and FolderVisibility reaches a computer through the
		/// folder it is given, not through this field.
		/// </summary>
		private PP_Computer g_computer;

		/// <summary>
		/// The identity strings are set once in the constructor and exposed through read-only
		/// overrides. None has a setter, so they cannot change after construction.
		/// </summary>
		private string g_name;
		/// <summary>
		/// Besides being reported as-is, this value is the prefix of the registry key
		/// GetFirstWizardStep checks, so renaming it moves that key.
		/// </summary>
		private string g_filename;
		private string g_version;
		private string g_copyright;
		/// <summary>
		/// This is the component type string reported to the console. It is separate from the
		/// per-folder type strings that the switch statements below match on.
		/// </summary>
		private string g_type;
		private string g_desc;

		/// <summary>
		/// Parsed from a braced GUID literal when the descriptor is built, and returned unchanged
		/// by GUID.
		/// </summary>
		private Guid g_guid;

		/// <summary>
		/// Always true here, so CreateDefaultFolder reports that the console should create this
		/// component's top folder.
		/// </summary>
		private bool g_createfolder;
		/// <summary>
		/// Snapshot of the computer's license state taken at construction. LicenseIsValid returns
		/// this copy, not a fresh read.
		/// </summary>
		private bool g_licenseisvalid;

		/// <summary>
		/// Created by PP_Computer.LoadComponents for the computer it loads the component on
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			// Keeps the computer reference before anything else is read from it.
			g_computer = Computer;
			g_name = "Anti-Spam";
			g_filename = "PPE_ANTISPAM.DLL";
			g_version = "5.0.0.0";
			g_copyright = "QuariTo, Inc. 2002 - 2006";
			g_type = "AntiSpam";
			g_desc = "Anti-spam checks of the Policy Patrol Email Server Version 5.0";
			// Guid's string constructor accepts the braced form used here, so the curly braces are
			// part of the valid input.
			g_guid = new Guid("{FE0AFB39-932E-42A9-82FC-3592F9B953A2}");
			g_createfolder = true;
			// HasValidLicense is read only here. If the computer's license changes later, this
			// descriptor keeps reporting the old value until a new descriptor is built.
			g_licenseisvalid = Computer.HasValidLicense;
			// Both minimum sizes start at 620 by 440 pixels. Callers may still change them through
			// the setters of MinimumWizardSize and MinimumPropertiesSize.
			g_wizardsize = new Size(620, 440);
			g_propertysize = new Size(620, 440);
		}

		#region Properties

		/// <summary>
		/// Returns the GUID parsed in the constructor. Every read gives the same value for the life
		/// of the instance.
		/// </summary>
		public override Guid GUID
		{
			get{ return g_guid; }
		}

		/// <summary>
		/// Returned unchanged. GetFirstWizardStep appends "_RECIP" to it, giving
		/// "PPE_ANTISPAM.DLL_RECIP" as the name passed to RegUtils.SkipWelcomStepInWizard.
		/// </summary>
		public override string Filename
		{
			get{ return g_filename; }
		}

		public override string Name 
		{
			get{ return g_name; }
		}

		public override string Copyright 
		{
			get{ return g_copyright; }
		}

		public override string Version
		{
			get{ return g_version; }
		}

		public override string Description
		{
			get{ return g_desc; }
		}

		public override string Type
		{
			get{ return g_type; }
		}

		/// <summary>
		/// Returns the constructor-time snapshot rather than asking the computer again.
		/// </summary>
		public override bool LicenseIsValid
		{
			get{ return g_licenseisvalid; }
		}

		/// <summary>
		/// Returns the constant set in the constructor, which is always true.
		/// </summary>
		public override bool CreateDefaultFolder
		{
			get{ return g_createfolder; }
		}

		/// <summary>
		/// Builds a new array of eight folders on every read, so callers may keep or change the
		/// result without affecting later reads.
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				// The array size must stay equal to the number of assignments below. An unassigned
				// slot would be handed to the caller as null.
				PP_ChildFolder[] folders = new PP_ChildFolder[8];

				// Each folder gets a localized name, a localized description, and a type string as
				// its third argument. That type string is the key that ChildFolderIcon,
				// ChildFolderName, GetDefaultTasklist and FolderVisibility switch on.
				folders[0] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_DNSBL_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_DNSBL_DESC"), "DNSBL");
				folders[1] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SURBL_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SURBL_DESC"), "SURBL");
				folders[2] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_IP_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_IP_DESC"), "IP");
				// The resource key says RECIPVER, but the folder type is "RECIP". The other
				// methods match "RECIP", so the two spellings must not be unified in only one
				// place.
				folders[3] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_RECIPVER_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_RECIPVER_DESC"), "RECIP");
				folders[4] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BAYESIAN_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BAYESIAN_DESC"), "BAYESIAN");
				folders[5] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BWLIST_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BWLIST_DESC"), "BWLIST");
				// The spam-characteristics folder uses the type "SPAM", which is the key the
				// tasklist and icon lookups expect for it.
				folders[6] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SPAMCHAR_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SPAMCHAR_DESC"), "SPAM");
				// The challenge-response folder is always created. Whether it is shown is decided
				// separately by FolderVisibility, using a registry value.
				folders[7] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_CHALLENGERESPONSE_NAME"), ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_CHALLENGERESPONSE_DESC"), "CR");

				// Returns the array in the order the slots were filled.
				return folders;

			}
		}

		#endregion

		#region Icons

		/// <summary>
		/// Loads the component bitmap from an embedded resource on first read and caches it in
		/// g_componentimage. Later reads return the same Image instance.
		/// </summary>
		public override Image ComponentIcon
		{
			get
			{
				// The null check makes the resource load happen only once per descriptor.
				if(this.g_componentimage == null)
				{
                    // The manifest resource name is the full namespace path plus the file name,
                    // spaces included. Renaming the file or moving its folder changes this string.
                    g_componentimage = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Spam.bmp"));
				}
				return this.g_componentimage;
			}
		}

		/// <summary>
		/// Cache for ComponentIcon. It stays null until the first read and is not touched by
		/// DisposeEx.
		/// </summary>
		private Image g_componentimage;

		/// <summary>
		/// Loads a new Image from an embedded resource on every call, without caching. Each caller
		/// therefore gets its own image. Besides folder types it accepts extra keys ending in
		/// "_ICO", which GetItemPropertyPages uses to pick icons for its category pages.
		/// </summary>
		public override Image ChildFolderIcon(string Type)
		{
			switch (Type)
			{
                // "DNSBL", "SURBL" and "BWLIST" all map to the same black-list bitmap, so their
                // folders share one icon.
                case "DNSBL":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Black List.bmp"));
                case "SURBL":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Black List.bmp"));
                case "IP":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Firewall 2 IP Filter.bmp"));
                case "BAYESIAN":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Data Green Filter.bmp"));
                // The "_ICO" keys load .ico resources instead of .bmp ones. They are not folder
                // types, and ChildFolderName returns an empty string for them.
                case "BAYESIAN_ICO":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Data Green Filter.ico"));
                case "BAYESIAN_CONFIG_ICO":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Data Green Configuration.ico"));
                case "SPAM":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Spam Configuration.bmp"));
                case "RECIP":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email 1 Check.bmp"));
                case "BWLIST":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Black List.bmp"));
                // GetItemPropertyPages passes "SPF_ICO" for both SPF pages and for both
                // sender-callout pages, so all four share this icon.
                case "SPF_ICO":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email 1 Restricted.ico"));
                case "CR":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Email Send Recieve 1.bmp"));
                // Any other value lands here and gets the generic folder bitmap, so an unknown
                // type still gets an icon. A switch on a null string also falls to default in C#,
                // so a null key gets this bitmap too.
                default:
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
			}
		}

		/// <summary>
		/// Maps a folder type to the same localized name resource that CreateDefaultSubFolders
		/// uses. The name shown for an existing folder therefore matches the name given when it was
		/// created.
		/// </summary>
		public override string ChildFolderName(string Type)
		{
			// The cases cover the same eight type strings the default folders are tagged with, in
			// a different order.
			switch ( Type )
			{
				case "DNSBL":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_DNSBL_NAME");
				case "SURBL":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SURBL_NAME");
				case "IP":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_IP_NAME");
				case "BAYESIAN":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BAYESIAN_NAME");
				case "SPAM":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SPAMCHAR_NAME");
				case "RECIP":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_RECIPVER_NAME");
				case "BWLIST":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BWLIST_NAME");
				case "CR":
					return ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_CHALLENGERESPONSE_NAME");
			}

			// An unknown type, an "_ICO" key or null gets an empty string, not an exception.
			return "";
		}

		#endregion

		#region Taskpads & Tasklists

		/// <summary>
		/// Cached taskpad. It is built on first request and disposed and cleared by DisposeEx.
		/// </summary>
		private ucBaseTaskpad g_taskpad;

		/// <summary>
		/// Returns one shared taskpad per descriptor. Only the status bar handler from the first
		/// call is passed to the control, and handlers given on later calls are not used while the
		/// cached control exists.
		/// </summary>
		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Lazy creation: a second call returns the same control instead of building another.
			if(this.g_taskpad == null)
			{
				// The taskpad is built around the handler given on this first call.
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}

			return g_taskpad;
		}

		/// <summary>
		/// One cache slot per folder type. GetDefaultTasklist fills a slot on first request, and
		/// DisposeEx disposes and clears every slot.
		/// </summary>
		private ucBaseTasklist g_dnsbltasklist;
		private ucBaseTasklist g_surbltasklist;
		private ucBaseTasklist g_iptasklist;
		private ucBaseTasklist g_reciptasklist;
		private ucBaseTasklist g_spftasklist;
		private ucBaseTasklist g_bayesiantasklist;
		private ucBaseTasklist g_bwtasklist;
		private ucBaseTasklist g_spamtasklist;
		private ucBaseTasklist g_crtasklist;

		/// <summary>
		/// Returns the cached tasklist for the folder's type, building it on first request. Folder
		/// must not be null, because its Type is read before anything else. As with the taskpad,
		/// only the status bar handler from the first call for a given type is passed to the
		/// control.
		/// </summary>
		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// Matches on the same type strings that CreateDefaultSubFolders assigns, so each
			// default folder finds its own tasklist class here.
			switch(Folder.Type)
			{
                // Each case follows the same pattern: build the tasklist if its slot is empty,
                // store it, and return the stored instance. A second DNSBL folder therefore gets
                // the same control as the first.
                case "DNSBL":
                    if (this.g_dnsbltasklist == null)
                    {
                        g_dnsbltasklist = new ucDNSBLTasklist(StatusbarEventHandler);
                    }
                    return g_dnsbltasklist;
                case "SURBL":
                    if (this.g_surbltasklist == null)
                    {
                        g_surbltasklist = new ucSURBLTasklist(StatusbarEventHandler);
                    }
                    return g_surbltasklist;
                case "IP":
                    if (this.g_iptasklist == null)
                    {
                        g_iptasklist = new ucIPTasklist(StatusbarEventHandler);
                    }
                    return g_iptasklist;
                // "RECIP" folders get the recipient tasklist. Its property pages use the separate
                // "RECIP_*" keys in GetItemPropertyPages.
                case "RECIP":
                    if (this.g_reciptasklist == null)
                    {
                        g_reciptasklist = new ucRecipTasklist(StatusbarEventHandler);
                    }
                    return g_reciptasklist;
                case "BAYESIAN":
                    if (this.g_bayesiantasklist == null)
                    {
                        g_bayesiantasklist = new ucBayesianTasklist(StatusbarEventHandler);
                    }
                    return g_bayesiantasklist;
                case "BWLIST":
                    if (this.g_bwtasklist == null)
                    {
                        g_bwtasklist = new ucBWListTasklist(StatusbarEventHandler);
                    }
                    return g_bwtasklist;
                case "SPAM":
                    if (this.g_spamtasklist == null)
                    {
                        g_spamtasklist = new ucSpamcharTasklist(StatusbarEventHandler);
                    }
                    return g_spamtasklist;
                // The challenge-response tasklist is created only if the console asks for it. That
                // can happen only when FolderVisibility shows the "CR" folder.
                case "CR":
                    if (this.g_crtasklist == null)
                    {
                        g_crtasklist = new ucChallengeResponseTasklist(StatusbarEventHandler);
                    }
                    return g_crtasklist;
			}

			// Any type without a case here, including null, gets no tasklist.
			return null;
		}

		/// <summary>
		/// Only the challenge-response folder can be hidden. Every other folder type is always
		/// visible.
		/// </summary>
		public override bool FolderVisibility(PP_Folder Folder)
		{
			// Equals is called on Folder.Type, so a folder with a null type would throw here
			// before reaching the return true below.
			if(Folder.Type.Equals("CR"))
			{
				// For the machine the console runs on, the value is read with the plain registry
				// helper. For a remote computer, the computer is passed so the value is read from
				// that machine.
				if(Folder.Component.Computer.IsLocal)
				{
					// The folder is shown only when CRInstalled is exactly "1". For example, "0"
					// or "true" both hide it.
					return RegUtils.GetPPString("CRInstalled").Equals("1");
				}
				else
				{
					// This applies the same "1" test to the registry value read from the remote
					// computer.
					return RegUtils.GetPPStringEx(Folder.Component.Computer, "CRInstalled").Equals("1");
				}
			}

			// Every other folder type is visible.
			return true;
		}

		#endregion

		#region Wizard Size

		/// <summary>
		/// Backing field for MinimumWizardSize. The constructor sets it to 620 by 440.
		/// </summary>
		private Size g_wizardsize;

		/// <summary>
		/// Unlike the identity properties, this size can be changed by callers, and the new value
		/// is returned on later reads.
		/// </summary>
		public override Size MinimumWizardSize
		{
			get{ return g_wizardsize; }
			set{ g_wizardsize = value; }
		}
		
		/// <summary>
		/// Backing field for MinimumPropertiesSize. It also starts at 620 by 440 but is kept apart
		/// from the wizard size, so changing one leaves the other unchanged.
		/// </summary>
		private Size g_propertysize;

		public override Size MinimumPropertiesSize
		{
			get{ return g_propertysize; }
			set{ g_propertysize = value; }
		}

		#endregion

		#region Wizards

		/// <summary>
		/// Only the "RECIP" wizard is served here. The registry decides whether it opens on its
		/// welcome step or skips straight to the first data step.
		/// </summary>
		public override BaseUCWizard GetFirstWizardStep(string WizardName)
		{
			switch(WizardName)
			{
				case "RECIP":
					// The key checked is the component file name plus "_RECIP", that is
					// "PPE_ANTISPAM.DLL_RECIP". A true result skips the welcome step.
					if(RegUtils.SkipWelcomStepInWizard(this.Filename + "_RECIP"))
					{
						// Step 1 is returned when the welcome page is to be skipped.
						return new ucStep1_RECIP();
					}
					else
					{
						// Otherwise the wizard starts at step 0, the welcome page.
						return new ucStep0_RECIP();
					}
			}

			// Any other wizard name, or null, gets no first step.
			return null;
		}

		#endregion

		#region PropertyPages

		/// <summary>
		/// Builds a new set of property-page controls for an item type on every call, so each
		/// caller gets controls it can place and dispose itself. Unknown types return null.
		/// </summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			// Stays null unless one of the cases below matches.
			Control[] ctrls = null;

			switch (Type)
			{
				case "DNSBL":
					// Every set ends with a ucStepModified page, so the last page is always that
					// same kind across item types.
					ctrls = new Control[] {new ucStep1_DNSBL(), new ucStep2_DNSBL(), new ucStepModified()};
					break;
				case "SURBL":
					ctrls = new Control[] {new ucStep1_SURBL(), new ucStep2_SURBL(), new ucStepModified()};
					break;
				// The recipient item is split into four subtypes. Each gets a single settings page
				// plus the modified page, and none reuses a page class from the others.
				case "RECIP_AD":
					ctrls = new Control[] {new ucStep2_RECIP_AD(), new ucStepModified()};
					break;
				case "RECIP_EX55":
					ctrls = new Control[] {new ucStep2_RECIP_EX55(), new ucStepModified()};
					break;
				case "RECIP_LDAP":
					ctrls = new Control[] {new ucStep2_RECIP_LDAP(), new ucStepModified()};
					break;
				case "RECIP_FILTER":
					ctrls = new Control[] {new ucStep2_RECIP_FILTER(), new ucStepModified()};
					break;
				// A plain IP range item gets three pages before the modified page.
				case "IPRNG":
					ctrls = new Control[] {new ucStep1_IPRNG(), new ucStep2_IPRNG(), new ucStep3_IPRNG(), new ucStepModified()};
					break;
				// Black-list and white-list IP ranges reuse the first IPRNG page. The black-list
				// set adds a category page, while the white-list set has only the range page and
				// the modified page.
				case "IPRNGBLACKLIST":
					ctrls = new Control[] {new ucStep1_IPRNG(), new ucStep_Category(), new ucStepModified()};
					break;
				case "IPRNGWHITELIST":
					ctrls = new Control[] {new ucStep1_IPRNG(), new ucStepModified()};
					break;
				// The Bayesian category page gets empty strings for its text arguments and an
				// action ID. Only the configuration icon is filled in.
				case "BAYESIAN":
					ctrls = new Control[] {
											  new ucStep_Category("", "", "", this.ChildFolderIcon("BAYESIAN_CONFIG_ICO"), ""),
											  new ucStepModified()
										  };
					break;
				// SPF gets two category pages, each with its own title, description and action ID
				// string. Only the first page is given extra information text.
				case "SPF":
					ctrls = new Control[] {
											  new ucStep_Category(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_TITLESPFSOFTFAIL"), 
																  ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_TITLEDESCSPFSOFTFAIL"), 
																  "1000041", 
																  this.ChildFolderIcon("SPF_ICO"),
																  ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_SOFTSPFINFORMATION")),
											  new ucStep_Category(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_TITLESPFFAIL"), 
																  ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_TITLEDESCSPFFAIL"), 
																  "1000042", 
																  this.ChildFolderIcon("SPF_ICO"), ""),
											  new ucStepModified()
										  };
					break;
				// This is a single category page whose ID string "1000060" matches an ACT_ID
				// seeded into PP4_ASACTIONS.
				case "SENDERCALLOUT_MX":
					ctrls = new Control[] {
											  new ucStep_Category(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SENDERCALLOUT_STEP_TITLENOMXRECORD"), 
																  ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SENDERCALLOUT_STEP_TITLEDESCNOMXRECORD"), 
																  "1000060", 
																  this.ChildFolderIcon("SPF_ICO"), ""),
											  new ucStepModified()
										  };
					break;
				// This is also a single category page. Its ID string "1000061" matches a seeded
				// ACT_ID.
				case "SENDERCALLOUT_SMTP":
					ctrls = new Control[] {
											  new ucStep_Category(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SENDERCALLOUT_STEP_TITLENOCONN"), 
																  ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SENDERCALLOUT_STEP_TITLEDESCNOCONN"), 
																  "1000061", 
																  this.ChildFolderIcon("SPF_ICO"), ""),
											  new ucStepModified()
										  };
					break;
			    // The explicit size 4 must equal the number of initializers, or the code does not
			    // compile. Adding a page means changing both.
			    case "ASEXCLUSIONS":
			        ctrls = new Control[4]
			                    {
			                        new ucStep_ConfigExcludeIP(),
			                        new ucStep_ConfigExcludeHelo(),
			                        new ucStep_ConfigDMZ(),
			                        new ucStepModified()
			                    };
			        break;
			}
			// Returns the built array, or null when no case matched.
			return ctrls;
		}

		#endregion

		#region Install

		/// <summary>
		/// Makes sure every anti-spam table exists in the CodeBase database reached through cb. For
		/// each table it tries to open it and builds it only if the open fails, so existing tables
		/// and their data are never rebuilt. It returns false at the first table that cannot be
		/// created, leaving earlier tables in place. It returns true once all tables are present
		/// and the fixed action rows have been seeded.
		/// </summary>
		public override bool CreateTableStructure(CodeBase.Code4 cb)
		{

			#region PP4_DNSBL

			// A table handle, a field list and a tag list are made for each table in turn. The
			// field and tag lists describe a new table's columns and indexes only when create is
			// called.
			CodeBase.Data4 table = new CodeBase.Data4();
			CodeBase.Field4info fields = new CodeBase.Field4info(ref cb);
			CodeBase.Tag4info tags = new CodeBase.Tag4info(cb);

			// An open that fails sets cb.errorCode to a nonzero value. That is the only signal
			// used here to decide that the table must be created.
			table.open(ref cb, "PP4_DNSBL");
			if(cb.errorCode != 0)
			{
				// Clears the error left by the failed open, so it does not carry into create or
				// into the next table's open.
				cb.errorCode = 0;

				// 'N' fields are numeric and 'C' fields are character. The 'W' fields are the ones
				// later written with assignUnicode, as in the PP4_ASACTIONS seeding below.
				fields.add("DNSBL_ID", 'N', 10, 0, 1);
				fields.add("NAME", 'W', 200, 0, 1);
				fields.add("DESC", 'W', 400, 0, 1);
				fields.add("TYPE", 'N', 1, 0, 1);
				fields.add("ENABLE", 'N', 1, 0, 1);
				fields.add("HOST", 'C', 100, 0, 1);
				fields.add("PROC_NEXT", 'N', 1, 0, 1);
				fields.add("ORDER_ID", 'N', 10, 0, 1);
				fields.add("ARCHIVE", 'N', 1, 0, 1);
				fields.add("ARCHIVE_ID", 'N', 10, 0, 1);
				fields.add("ARCH_ALL", 'N', 1, 0, 1);
				fields.add("FOLDER_ID", 'N', 10, 0, 1);
				fields.add("C_DATE", 'C', 15, 0, 1);
				fields.add("C_USER", 'W', 100, 0, 1);
				fields.add("LM_DATE", 'C', 15, 0, 1);
				fields.add("LM_USER", 'W', 100, 0, 1);

				// The tag list is built again here, after the fields, so it is created while cb
				// has no pending error.
				tags = new CodeBase.Tag4info(cb);
				// Indexes the row key along with the type, enable flag, host and folder columns.
				tags.add("TAG_PK", "DNSBL_ID", "", 20, 0);
				tags.add("TAG_TYPE", "TYPE", "", 0, 0);
				tags.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				tags.add("TAG_HOST", "HOST", "", 0, 0);
				tags.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				// Creates the table with the listed fields and tags. The handle is then expected
				// to be valid, and isValid is checked next.
				table.create(ref cb, "PP4_DNSBL", ref fields, ref tags);

				// isValid returning 0 means create did not produce a usable table, so the whole
				// setup stops with false.
				if(table.isValid() == 0)
				{
					return false;
				}
			}
            // Closed on both paths: when an existing table was opened and when a new one was
            // created.
            table.close();

			// New objects for the next table, so no field or tag from the previous table leaks
			// into its definition.
			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// The return table for DNSBL entries. Its TAG_PK indexes the same DNSBL_ID column as
			// the parent table, which ties each return row to its parent entry.
			table.open(ref cb, "PP4_DNSBL_RETURNS");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				// Each return row holds a return value, its hash forms, and a full set of action
				// and notification columns. The same action column set appears again in
				// PP4_SURBL_RETURNS, PP4_IP_ACTIONS and PP4_ASACTIONS.
				fields.add("DNSBL_ID", 'N', 10, 0, 1);
				fields.add("RET", 'C', 20, 0, 1);
				fields.add("RET_HASH", 'N', 15, 0, 1);
				fields.add("RET_AHASH", 'C', 41, 0, 1);
				fields.add("PRI_ACTION", 'N', 1, 0, 1);
				fields.add("PRI_DATA", 'C', 100, 0, 1);
				fields.add("ACT_HEAD", 'N', 1, 0, 1);
				fields.add("HEAD_NAME", 'C', 100, 0, 1);
				fields.add("HEAD_VALUE", 'C', 100, 0, 1);
				fields.add("ACT_TAG", 'N', 1, 0, 1);
				fields.add("TAG_ID", 'N', 10, 0, 1);
				fields.add("ACT_SCL", 'N', 1, 0, 1);
				fields.add("SCL_VALUE", 'N', 2, 0, 1);
				fields.add("ACT_BLKLST", 'N', 1, 0, 1);
				fields.add("NOT_FROM", 'C', 100, 0, 1);
				fields.add("NOT_SND", 'N', 1, 0, 1);
				fields.add("SND_ID", 'N', 10, 0, 1);
				fields.add("NOT_SMAN", 'N', 1, 0, 1);
				fields.add("SMAN_ID", 'N', 10, 0, 1);
				fields.add("NOT_ADM", 'N', 1, 0, 1);
				fields.add("ADM_ID", 'N', 10, 0, 1);
				fields.add("NOT_OTH", 'N', 1, 0, 1);
				fields.add("OTH_ID", 'N', 10, 0, 1);
				fields.add("OTH_EMAIL", 'C', 100, 0, 1);
				fields.add("NOT_RCP", 'N', 1, 0, 1);
				fields.add("RCP_ID", 'N', 10, 0, 1);
				fields.add("NOT_MAN", 'N', 1, 0, 1);
				fields.add("MAN_ID", 'N', 10, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				// TAG_PK passes 0 in the slot where the parent table's TAG_PK passes 20.
				tags.add("TAG_PK", "DNSBL_ID", "", 0, 0);
				// Return rows can be found by the return text, by its numeric hash, or by the text
				// hash column, since each has its own tag.
				tags.add("TAG_RET", "RET", "", 0, 0);
				tags.add("TAG_HASH", "RET_HASH", "", 0, 0);
				tags.add("TAG_AHASH", "RET_AHASH", "", 0, 0);

				table.create(ref cb, "PP4_DNSBL_RETURNS", ref fields, ref tags);

                if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			#endregion

			#region PP4_SURBL

			// PP4_SURBL has the same columns and tags as PP4_DNSBL. Only the key column is
			// renamed, to SURBL_ID.
			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			table.open(ref cb, "PP4_SURBL");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				fields.add("SURBL_ID", 'N', 10, 0, 1);
				fields.add("NAME", 'W', 200, 0, 1);
				fields.add("DESC", 'W', 400, 0, 1);
				fields.add("TYPE", 'N', 1, 0, 1);
				fields.add("ENABLE", 'N', 1, 0, 1);
				fields.add("HOST", 'C', 100, 0, 1);
				fields.add("PROC_NEXT", 'N', 1, 0, 1);
				fields.add("ORDER_ID", 'N', 10, 0, 1);
				fields.add("ARCHIVE", 'N', 1, 0, 1);
				fields.add("ARCHIVE_ID", 'N', 10, 0, 1);
				fields.add("ARCH_ALL", 'N', 1, 0, 1);
				fields.add("FOLDER_ID", 'N', 10, 0, 1);
				fields.add("C_DATE", 'C', 15, 0, 1);
				fields.add("C_USER", 'W', 100, 0, 1);
				fields.add("LM_DATE", 'C', 15, 0, 1);
				fields.add("LM_USER", 'W', 100, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				tags.add("TAG_PK", "SURBL_ID", "", 20, 0);
				tags.add("TAG_TYPE", "TYPE", "", 0, 0);
				tags.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				tags.add("TAG_HOST", "HOST", "", 0, 0);
				tags.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				table.create(ref cb, "PP4_SURBL", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// PP4_SURBL_RETURNS mirrors PP4_DNSBL_RETURNS, keyed by SURBL_ID.
			table.open(ref cb, "PP4_SURBL_RETURNS");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				fields.add("SURBL_ID", 'N', 10, 0, 1);
				fields.add("RET", 'C', 20, 0, 1);
				fields.add("RET_HASH", 'N', 15, 0, 1);
				fields.add("RET_AHASH", 'C', 41, 0, 1);
				fields.add("PRI_ACTION", 'N', 1, 0, 1);
				fields.add("PRI_DATA", 'C', 100, 0, 1);
				fields.add("ACT_HEAD", 'N', 1, 0, 1);
				fields.add("HEAD_NAME", 'C', 100, 0, 1);
				fields.add("HEAD_VALUE", 'C', 100, 0, 1);
				fields.add("ACT_TAG", 'N', 1, 0, 1);
				fields.add("TAG_ID", 'N', 10, 0, 1);
				fields.add("ACT_SCL", 'N', 1, 0, 1);
				fields.add("SCL_VALUE", 'N', 2, 0, 1);
				fields.add("ACT_BLKLST", 'N', 1, 0, 1);
				fields.add("NOT_FROM", 'C', 100, 0, 1);
				fields.add("NOT_SND", 'N', 1, 0, 1);
				fields.add("SND_ID", 'N', 10, 0, 1);
				fields.add("NOT_SMAN", 'N', 1, 0, 1);
				fields.add("SMAN_ID", 'N', 10, 0, 1);
				fields.add("NOT_ADM", 'N', 1, 0, 1);
				fields.add("ADM_ID", 'N', 10, 0, 1);
				fields.add("NOT_OTH", 'N', 1, 0, 1);
				fields.add("OTH_ID", 'N', 10, 0, 1);
				fields.add("OTH_EMAIL", 'C', 100, 0, 1);
				fields.add("NOT_RCP", 'N', 1, 0, 1);
				fields.add("RCP_ID", 'N', 10, 0, 1);
				fields.add("NOT_MAN", 'N', 1, 0, 1);
				fields.add("MAN_ID", 'N', 10, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				tags.add("TAG_PK", "SURBL_ID", "", 0, 0);
				tags.add("TAG_RET", "RET", "", 0, 0);
				tags.add("TAG_HASH", "RET_HASH", "", 0, 0);
				tags.add("TAG_AHASH", "RET_AHASH", "", 0, 0);

				table.create(ref cb, "PP4_SURBL_RETURNS", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			#endregion

			#region PP4_RECIPVER

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// The recipient verification table keeps a domain with two hash columns, a wildcard
			// flag and a regular expression column. It also has server and path columns, where
			// PATH is a 1000-character 'W' field.
			table.open(ref cb, "PP4_RECIPVER");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				fields.add("RECIP_ID", 'N', 10, 0, 1);
				fields.add("TYPE", 'N', 1, 0, 1);
				fields.add("ENABLE", 'N', 1, 0, 1);
				fields.add("ANY_DOMAIN", 'N', 1, 0, 1);
				fields.add("DOMAIN", 'C', 100, 0, 1);
				fields.add("DOM_HASH", 'C', 100, 0, 1);
				fields.add("DOM_AHASH", 'C', 41, 0, 1);
				fields.add("HAS_WLDCRD", 'N', 1, 0, 1);
				fields.add("DOM_REGEX", 'C', 100, 0, 1);
				fields.add("DEF_SERVER", 'N', 1, 0, 1);
				fields.add("SERVER", 'W', 100, 0, 1);
				fields.add("PATH", 'W', 1000, 0, 1);
				fields.add("SEARCH_SUB", 'N', 1, 0, 1);
				fields.add("ORDER_ID", 'N', 10, 0, 1);
				fields.add("ARCHIVE", 'N', 1, 0, 1);
				fields.add("ARCHIVE_ID", 'N', 10, 0, 1);
				fields.add("ARCH_ALL", 'N', 1, 0, 1);
				fields.add("FOLDER_ID", 'N', 10, 0, 1);
				fields.add("C_DATE", 'C', 15, 0, 1);
				fields.add("C_USER", 'W', 100, 0, 1);
				fields.add("LM_DATE", 'C', 15, 0, 1);
				fields.add("LM_USER", 'W', 100, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				// Besides the key, the domain and both of its hash columns are indexed, as are the
				// wildcard flag and the folder.
				tags.add("TAG_PK", "RECIP_ID", "", 20, 0);
				tags.add("TAG_TYPE", "TYPE", "", 0, 0);
				tags.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				tags.add("TAG_DOM", "DOMAIN", "", 0, 0);
				tags.add("TAG_HASH", "DOM_HASH", "", 0, 0);
				tags.add("TAG_AHASH", "DOM_AHASH", "", 0, 0);
				tags.add("TAG_WLDCRD", "HAS_WLDCRD", "", 0, 0);
				tags.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				table.create(ref cb, "PP4_RECIPVER", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			#endregion

			#region PP4_IPACT

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// The region is labeled PP4_IPACT, but the table opened and created is PP4_IP_ACTIONS.
			// Code that reads it must use this name.
			table.open(ref cb, "PP4_IP_ACTIONS");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				// The IP action table combines the name, description and enable columns of a rule
				// with the full action and notification column set, all in one row.
				fields.add("IPACT_ID", 'N', 10, 0, 1);
				fields.add("NAME", 'W', 200, 0, 1);
				fields.add("DESC", 'W', 400, 0, 1);
				fields.add("TYPE", 'N', 1, 0, 1);
				fields.add("ENABLE", 'N', 1, 0, 1);
				fields.add("PRI_ACTION", 'N', 1, 0, 1);
				fields.add("PRI_DATA", 'C', 100, 0, 1);
				fields.add("ACT_HEAD", 'N', 1, 0, 1);
				fields.add("HEAD_NAME", 'C', 100, 0, 1);
				fields.add("HEAD_VALUE", 'C', 100, 0, 1);
				fields.add("ACT_TAG", 'N', 1, 0, 1);
				fields.add("TAG_ID", 'N', 10, 0, 1);
				fields.add("ACT_SCL", 'N', 1, 0, 1);
				fields.add("SCL_VALUE", 'N', 2, 0, 1);
				fields.add("ACT_BLKLST", 'N', 1, 0, 1);
				fields.add("NOT_FROM", 'C', 100, 0, 1);
				fields.add("NOT_SND", 'N', 1, 0, 1);
				fields.add("SND_ID", 'N', 10, 0, 1);
				fields.add("NOT_SMAN", 'N', 1, 0, 1);
				fields.add("SMAN_ID", 'N', 10, 0, 1);
				fields.add("NOT_ADM", 'N', 1, 0, 1);
				fields.add("ADM_ID", 'N', 10, 0, 1);
				fields.add("NOT_OTH", 'N', 1, 0, 1);
				fields.add("OTH_ID", 'N', 10, 0, 1);
				fields.add("OTH_EMAIL", 'C', 100, 0, 1);
				fields.add("NOT_RCP", 'N', 1, 0, 1);
				fields.add("RCP_ID", 'N', 10, 0, 1);
				fields.add("NOT_MAN", 'N', 1, 0, 1);
				fields.add("MAN_ID", 'N', 10, 0, 1);
				fields.add("PROC_NEXT", 'N', 1, 0, 1);
				fields.add("ORDER_ID", 'N', 10, 0, 1);
				fields.add("ARCHIVE", 'N', 1, 0, 1);
				fields.add("ARCHIVE_ID", 'N', 10, 0, 1);
				fields.add("ARCH_ALL", 'N', 1, 0, 1);
				fields.add("FOLDER_ID", 'N', 10, 0, 1);
				fields.add("C_DATE", 'C', 15, 0, 1);
				fields.add("C_USER", 'W', 100, 0, 1);
				fields.add("LM_DATE", 'C', 15, 0, 1);
				fields.add("LM_USER", 'W', 100, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				tags.add("TAG_PK", "IPACT_ID", "", 20, 0);
				tags.add("TAG_TYPE", "TYPE", "", 0, 0);
				tags.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				tags.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				table.create(ref cb, "PP4_IP_ACTIONS", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// Each range row stores its start and end both as text and as a 20-digit number. Only
			// the numeric _HELP columns are indexed.
			table.open(ref cb, "PP4_IP_RANGES");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				fields.add("IPACT_ID", 'N', 10, 0, 1);
				fields.add("START", 'C', 20, 0, 1);
				fields.add("START_HELP", 'N', 20, 0, 1);
				fields.add("END", 'C', 20, 0, 1);
				fields.add("END_HELP", 'N', 20, 0, 1);
				// IS_RANGE is a one-digit flag kept beside the start and end values.
				fields.add("IS_RANGE", 'N', 1, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				tags.add("TAG_PK", "IPACT_ID", "", 0, 0);
				tags.add("TAG_START", "START_HELP", "", 0, 0);
				tags.add("TAG_END", "END_HELP", "", 0, 0);

				table.create(ref cb, "PP4_IP_RANGES", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			#endregion

			#region PP4_BAYESIAN

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// The word table keeps each word, a numeric word hash, and count and age columns. It
			// is indexed by the word and by the hash.
			table.open(ref cb, "PP4_BAYESIAN");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				fields.add("WORD", 'C', 30, 0, 1);
				fields.add("WORD_HASH", 'N', 15, 0, 1);
				fields.add("LEG_CNT", 'N', 10, 0, 1);
				fields.add("LEG_AGE", 'N', 10, 0, 1);
				fields.add("NON_CNT", 'N', 10, 0, 1);
				fields.add("NON_AGE", 'N', 10, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				tags.add("TAG_WORD", "WORD", "", 0, 0);
				tags.add("TAG_HASH", "WORD_HASH", "", 0, 0);

				table.create(ref cb, "PP4_BAYESIAN", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}

				// These two system parameters are set to "0" only in the branch where the table
				// has just been created. Reopening an existing table leaves their stored values
				// alone.
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOLEGMESSAGES", "0");
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", "0");
			}
            table.close();

			#endregion

			#region PP4_ASCOMPONENTS

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// The component table holds a code, a path, parameters, a three-digit score and
			// generic option and string columns, keyed by ASCOMP_ID.
			table.open(ref cb, "PP4_ASCOMPONENTS");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				fields.add("ASCOMP_ID", 'N', 10, 0, 1);
				fields.add("NAME", 'W', 200, 0, 1);
				fields.add("DESC", 'W', 400, 0, 1);
				fields.add("CODE", 'C', 20, 0, 1);
				fields.add("TYPE", 'N', 1, 0, 1);
				fields.add("ENABLE", 'N', 1, 0, 1);
				fields.add("PATH", 'C', 500, 0, 1);
				fields.add("PARAMS", 'C', 500, 0, 1);
				fields.add("SCORE", 'N', 3, 0, 1);
				fields.add("OPT_1", 'N', 10, 0, 1);
				fields.add("OPT_2", 'N', 10, 0, 1);
				fields.add("STR_1", 'C', 100, 0, 1);
				fields.add("STR_2", 'C', 100, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				tags.add("TAG_PK", "ASCOMP_ID", "", 0, 0);

				table.create(ref cb, "PP4_ASCOMPONENTS", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			#endregion

			#region PP4_AS_USERS

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// The user table stores a user type, a 1000-character 'W' path and an e-mail address.
			// It is indexed by user ID and by e-mail.
			table.open(ref cb, "PP4_AS_USERS");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				// The field list is built a second time here. The list created just before the
				// open is replaced before any field is added.
				fields = new CodeBase.Field4info(ref cb);
				fields.add("USER_ID", 'N', 10, 0, 1);
				fields.add("USER_TYPE", 'N', 1, 0, 1);
				fields.add("USER_PATH", 'W', 1000, 0, 1);
				fields.add("USER_EMAIL", 'C', 200, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				tags.add("TAG_PK", "USER_ID", "", 0, 0);
				tags.add("TAG_EMAIL", "USER_EMAIL", "", 0, 0);

				table.create(ref cb, "PP4_AS_USERS", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}
            table.close();

			#endregion

			#region PP4_ASACTIONS

			table = new CodeBase.Data4();
			fields = new CodeBase.Field4info(ref cb);
			tags = new CodeBase.Tag4info(cb);

			// PP4_ASACTIONS is not closed after this block, unlike the tables above. The handle
			// stays open so the fixed rows below can be seeded through it.
			table.open(ref cb, "PP4_ASACTIONS");
			if(cb.errorCode != 0)
			{
				cb.errorCode = 0;

				fields.add("ACT_ID", 'N', 10, 0, 1);
				fields.add("PRI_ACTION", 'N', 1, 0, 1);
				fields.add("PRI_DATA", 'C', 100, 0, 1);
				fields.add("ACT_HEAD", 'N', 1, 0, 1);
				fields.add("HEAD_NAME", 'C', 100, 0, 1);
				fields.add("HEAD_VALUE", 'C', 100, 0, 1);
				fields.add("ACT_TAG", 'N', 1, 0, 1);
				fields.add("TAG_ID", 'N', 10, 0, 1);
				fields.add("ACT_SCL", 'N', 1, 0, 1);
				fields.add("SCL_VALUE", 'N', 2, 0, 1);
				fields.add("ACT_BLKLST", 'N', 1, 0, 1);
				fields.add("NOT_FROM", 'C', 100, 0, 1);
				fields.add("NOT_SND", 'N', 1, 0, 1);
				fields.add("SND_ID", 'N', 10, 0, 1);
				fields.add("NOT_SMAN", 'N', 1, 0, 1);
				fields.add("SMAN_ID", 'N', 10, 0, 1);
				fields.add("NOT_ADM", 'N', 1, 0, 1);
				fields.add("ADM_ID", 'N', 10, 0, 1);
				fields.add("NOT_OTH", 'N', 1, 0, 1);
				fields.add("OTH_ID", 'N', 10, 0, 1);
				fields.add("OTH_EMAIL", 'C', 100, 0, 1);
				fields.add("NOT_RCP", 'N', 1, 0, 1);
				fields.add("RCP_ID", 'N', 10, 0, 1);
				fields.add("NOT_MAN", 'N', 1, 0, 1);
				fields.add("MAN_ID", 'N', 10, 0, 1);
				fields.add("ARCHIVE", 'N', 1, 0, 1);
				fields.add("ARCHIVE_ID", 'N', 10, 0, 1);
				fields.add("ARCH_ALL", 'N', 1, 0, 1);
				fields.add("C_DATE", 'C', 15, 0, 1);
				fields.add("C_USER", 'W', 100, 0, 1);
				fields.add("LM_DATE", 'C', 15, 0, 1);
				fields.add("LM_USER", 'W', 100, 0, 1);

				tags = new CodeBase.Tag4info(cb);
				// Only the action ID is indexed, and the seeding below depends on that tag.
				tags.add("TAG_PK", "ACT_ID", "", 20, 0);

				table.create(ref cb, "PP4_ASACTIONS", ref fields, ref tags);

				if(table.isValid() == 0)
				{
					return false;
				}
			}

			// Field handles are bound by column name to whichever table the handle now holds,
			// whether it was just opened or just created. They must be made after the open or
			// create, not before.
			CodeBase.Field4 FLD_ACT_ID = new CodeBase.Field4(table, "ACT_ID");
			CodeBase.Field4 FLD_PRI_ACTION = new CodeBase.Field4(table, "PRI_ACTION");
			CodeBase.Field4 FLD_PRI_DATA = new CodeBase.Field4(table, "PRI_DATA");
			CodeBase.Field4 FLD_ACT_HEAD = new CodeBase.Field4(table, "ACT_HEAD");
			CodeBase.Field4 FLD_HEAD_NAME = new CodeBase.Field4(table, "HEAD_NAME");
			CodeBase.Field4 FLD_HEAD_VALUE = new CodeBase.Field4(table, "HEAD_VALUE");
			CodeBase.Field4 FLD_ACT_TAG = new CodeBase.Field4(table, "ACT_TAG");
			CodeBase.Field4 FLD_TAG_ID = new CodeBase.Field4(table, "TAG_ID");
			CodeBase.Field4 FLD_ACT_SCL = new CodeBase.Field4(table, "ACT_SCL");
			CodeBase.Field4 FLD_SCL_VALUE = new CodeBase.Field4(table, "SCL_VALUE");
			CodeBase.Field4 FLD_ACT_BLKLST = new CodeBase.Field4(table, "ACT_BLKLST");
			CodeBase.Field4 FLD_NOT_FROM = new CodeBase.Field4(table, "NOT_FROM");
			CodeBase.Field4 FLD_NOT_SND = new CodeBase.Field4(table, "NOT_SND");
			CodeBase.Field4 FLD_SND_ID = new CodeBase.Field4(table, "SND_ID");
			CodeBase.Field4 FLD_NOT_SMAN = new CodeBase.Field4(table, "NOT_SMAN");
			CodeBase.Field4 FLD_SMAN_ID = new CodeBase.Field4(table, "SMAN_ID");
			CodeBase.Field4 FLD_NOT_ADM = new CodeBase.Field4(table, "NOT_ADM");
			CodeBase.Field4 FLD_ADM_ID = new CodeBase.Field4(table, "ADM_ID");
			CodeBase.Field4 FLD_NOT_OTH = new CodeBase.Field4(table, "NOT_OTH");
			CodeBase.Field4 FLD_OTH_ID = new CodeBase.Field4(table, "OTH_ID");
			CodeBase.Field4 FLD_OTH_EMAIL = new CodeBase.Field4(table, "OTH_EMAIL");
			CodeBase.Field4 FLD_NOT_RCP = new CodeBase.Field4(table, "NOT_RCP");
			CodeBase.Field4 FLD_RCP_ID = new CodeBase.Field4(table, "RCP_ID");
			CodeBase.Field4 FLD_NOT_MAN = new CodeBase.Field4(table, "NOT_MAN");
			CodeBase.Field4 FLD_MAN_ID = new CodeBase.Field4(table, "MAN_ID");
			CodeBase.Field4 FLD_ARCHIVE = new CodeBase.Field4(table, "ARCHIVE");
			CodeBase.Field4 FLD_ARCHIVE_ID = new CodeBase.Field4(table, "ARCHIVE_ID");
			CodeBase.Field4 FLD_ARCH_ALL = new CodeBase.Field4(table, "ARCH_ALL");
			CodeBase.Field4 FLD_C_DATE = new CodeBase.Field4(table, "C_DATE");
			CodeBase.Field4 FLD_C_USER = new CodeBase.Field4(table, "C_USER");
			CodeBase.Field4 FLD_LM_DATE = new CodeBase.Field4(table, "LM_DATE");
			CodeBase.Field4 FLD_LM_USER = new CodeBase.Field4(table, "LM_USER");

			// Selects the ACT_ID index, so the numeric seeks below search by action ID and not by
			// some other tag or record order.
			table.select("TAG_PK");
			// A nonzero seek result means no row has ACT_ID 1000001, so only a missing row is
			// added. Running setup again therefore adds no duplicates.
			if(table.seek(1000001) != 0)
			{
				// The table is locked for the whole append and unlocked once the row is written.
				table.lockAll();
				table.appendStart();
				// blank clears the new record buffer before each column is assigned, so no value
				// is carried over from the record the seek left current.
				table.blank();
                    // The seeded row takes its ID from the seek key, which keeps the later seek
                    // for the same ID able to find it.
                    FLD_ACT_ID.assignInt(1000001);
                    FLD_PRI_ACTION.assignInt(0);
                    // Character columns get a single NUL character, while numeric columns are set
                    // to 0.
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    // Every seeded row sets SCL_VALUE to 9 while ACT_SCL is 0. All fifteen seeded
                    // rows are identical except for ACT_ID and the time stamps.
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    // The time stamp is 14 characters in yyyyMMddHHmmss form. With the appended
                    // NUL it is 15 characters, which fills the 15-character C_DATE column exactly.
                    // For example, "20240102030405" plus NUL is 15 characters.
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    // C_USER is a 'W' column, so it is written with assignUnicode instead of
                    // assign. The value is a fixed creator name.
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    // The last-modified stamp is taken from a second DateTime.Now read. Near a
                    // second boundary it can differ by one second from C_DATE.
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				// append writes the filled buffer as a new row, and the row is then indexed under
				// TAG_PK.
				table.append();
				table.unlock();
			}
			// The same seek-then-append steps follow for each remaining fixed ID. Each is checked
			// on its own, so a database missing only some rows gets just those rows.
			if(table.seek(1000002) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000002);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000003) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000003);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}

			// The IDs step in groups: 1000001 to 1000003, 1000010, 1000020 to 1000022, 1000030,
			// 1000040 to 1000042, 1000060 to 1000062, and 1000070. That gives fifteen rows in all.
			if(table.seek(1000010) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000010);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000020) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000020);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000021) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000021);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000022) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000022);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000030) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000030);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000040) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000040);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			// 1000041 and 1000042 are the action IDs passed to the two SPF category pages in
			// GetItemPropertyPages.
			if(table.seek(1000041) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000041);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000042) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000042);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}

			// 1000060 and 1000061 are the action IDs passed to the sender-callout MX and SMTP
			// category pages.
			if(table.seek(1000060) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000060);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000061) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000061);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}
			if(table.seek(1000062) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000062);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}

			// This is the last fixed row. After it the table handle is closed.
			if(table.seek(1000070) != 0)
			{
				table.lockAll();
				table.appendStart();
				table.blank();
                    FLD_ACT_ID.assignInt(1000070);
                    FLD_PRI_ACTION.assignInt(0);
                    FLD_PRI_DATA.assign("\0");
                    FLD_ACT_HEAD.assignInt(0);
                    FLD_HEAD_NAME.assign("\0");
                    FLD_HEAD_VALUE.assign("\0");
                    FLD_ACT_TAG.assignInt(0);
                    FLD_TAG_ID.assignInt(0);
                    FLD_ACT_SCL.assignInt(0);
                    FLD_SCL_VALUE.assignInt(9);
                    FLD_ACT_BLKLST.assignInt(0);
                    FLD_NOT_FROM.assign("\0");
                    FLD_NOT_SND.assignInt(0);
                    FLD_SND_ID.assignInt(0);
                    FLD_NOT_SMAN.assignInt(0);
                    FLD_SMAN_ID.assignInt(0);
                    FLD_NOT_ADM.assignInt(0);
                    FLD_ADM_ID.assignInt(0);
                    FLD_NOT_OTH.assignInt(0);
                    FLD_OTH_ID.assignInt(0);
                    FLD_OTH_EMAIL.assign("\0");
                    FLD_NOT_RCP.assignInt(0);
                    FLD_RCP_ID.assignInt(0);
                    FLD_NOT_MAN.assignInt(0);
                    FLD_MAN_ID.assignInt(0);
                    FLD_ARCHIVE.assignInt(0);
                    FLD_ARCHIVE_ID.assignInt(0);
                    FLD_ARCH_ALL.assignInt(0);
                    FLD_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_C_USER.assignUnicode("Policy Patrol");
                    FLD_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    FLD_LM_USER.assignUnicode("Policy Patrol");
				table.append();
				table.unlock();
			}

			// Closes PP4_ASACTIONS, which stayed open through all fifteen seek-and-append steps
			// above.
			table.close();

			#endregion

			// Reached only when every table was opened or created and the fixed rows were checked.
			return true;
		}
		#endregion

		#region DisposeEx
		/// <summary>
		/// Disposes every cached control and clears its field. A later GetDefaultTaskpad or
		/// GetDefaultTasklist call then builds a new control instead of returning a disposed one.
		/// The cached component icon is not released here.
		/// </summary>
		public override void DisposeEx()
		{
			// Each control is disposed only if it was ever built, because slots that were never
			// requested are still null.
			if(this.g_taskpad != null)
			{
				this.g_taskpad.Dispose();
			}
			// The field is cleared whether or not there was a control, so the lazy null checks
			// rebuild on the next request.
			this.g_taskpad = null;
			if(this.g_dnsbltasklist != null)
			{
				this.g_dnsbltasklist.Dispose();
			}
			// The same dispose-then-clear order follows for every tasklist slot, including the
			// DNSBL one here.
			this.g_dnsbltasklist = null;
			if(this.g_surbltasklist != null)
			{
				this.g_surbltasklist.Dispose();
			}
			this.g_surbltasklist = null;
			if(this.g_iptasklist != null)
			{
				this.g_iptasklist.Dispose();
			}
			this.g_iptasklist = null;
			if(this.g_reciptasklist != null)
			{
				this.g_reciptasklist.Dispose();
			}
			this.g_reciptasklist = null;
			if(this.g_spftasklist != null)
			{
				this.g_spftasklist.Dispose();
			}
			this.g_spftasklist = null;
			if(this.g_bayesiantasklist != null)
			{
				this.g_bayesiantasklist.Dispose();
			}
			this.g_bayesiantasklist = null;
			if(this.g_bwtasklist != null)
			{
				this.g_bwtasklist.Dispose();
			}
			this.g_bwtasklist = null;
			if(this.g_spamtasklist != null)
			{
				this.g_spamtasklist.Dispose();
			}
			this.g_spamtasklist = null;
			if(this.g_crtasklist != null)
			{
				this.g_crtasklist.Dispose();
			}
			// After this line every control cache is null. Calling DisposeEx again does nothing
			// more.
			this.g_crtasklist = null;
		}

		#endregion
	}
}
