using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using System.ServiceProcess;
using System.Runtime.Remoting.Channels;
using CodeBase;
using XceedZipLib;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using PPE_LicVerLib;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Represents a Policy Patrol computer and the connection to it.
	/// </summary>
	public class PP_Computer
	{
		#region Private variables

		private string g_displayname = "";					// Display name
		private string g_description = "";					// Description
		private string g_ip = "";							// IP Address
		private int    g_dataport = 23165;					// dB4 port number
		private int    g_remoteport = 8010;					// Remoting port number
		private bool   g_islocal = false;					// Determines if computer is local or remote
		private bool   g_isconnected = false;				// Determines if remote computer is connected
		private string g_componentpath = "";				// Path where UI component DLL's are located
		private Code4  g_cb = null;							// dBase engine object
		private Node   g_treenode = null;					// Displayname tree node that is associated with a remote computer
		private PP_AdminUser g_user = null;					// Logged on administrator user account
		private ArrayList g_components = null;				// Collection of all loaded components
		private ArrayList g_conditions = null;				// Collection of rule conditions
		private ArrayList g_actions = null;					// Collection of rule actions
		private bool g_disconnecting = false;				// Flag to inform that current connection is disconnecting
		private ArrayList g_licenseList = null;				// List of serial numbers
		private PP_LicenseTypeEnum g_lictype = PP_LicenseTypeEnum.Enterprise;		// Product license
		private bool   g_licensevalid = false;				// Flag that determines if current license has expired or not (only valid licenses are allowed)
		private int    g_licenseusercount = 0;				// Number of licensed users
		private bool   g_autoconnect = false;				// Determines if computer should be auto connected on startup

		#endregion

		#region Constructor & Destructor

		public PP_Computer(Node ComputerNode, string DisplayName, string Description, string IP, int Port, int RemotePort, bool IsLocal, bool AutoConnect)
		{
			g_treenode = ComputerNode;
			g_displayname = DisplayName;
			g_description = Description;
			g_ip = IP;
			g_dataport = Port;
			g_remoteport = RemotePort;
			g_islocal = IsLocal;
			// The blank user keeps User from being null before a login.
			g_user = new PP_AdminUser("", false, 0, "");		// Create blank user
			g_components = new ArrayList();						// Collection of all loaded components
			g_conditions = new ArrayList();						// Collection of rule conditions
			g_actions = new ArrayList();						// Collection of rule actions
			g_disconnecting = false;
			g_licenseList = new ArrayList();
			g_licensevalid = false;
			g_licenseusercount = 0;
			g_autoconnect = AutoConnect;
		}

		#endregion


		#region Properties

		/// <summary>
		/// Node that is attached to a remote computer
		/// </summary>
		public Node ComputerNode
		{
			get { return g_treenode; }
		}

		/// <summary>
		/// Display name e.g. "New York SMTP Relay"
		/// </summary>
		public string DisplayName
		{
			get { return g_displayname; }
		}


		/// <summary>
		/// Description of remote computer
		/// </summary>
		public string Description
		{
			get { return g_description; }
		}


		/// <summary>
		/// Returns the IP address or DNS name where this computer is located
		/// </summary>
		public string IP
		{
			get { return g_ip; }
		}


		/// <summary>
		/// Database engine port number
		/// </summary>
		public int Port
		{
			get { return g_dataport; }
		}


		/// <summary>
		/// Port number for remote service control
		/// </summary>
		public int RemotePort
		{
			get { return g_remoteport; }
		}


		/// <summary>
		/// Determines if connection is local or remote
		/// </summary>
		public bool IsLocal
		{
			get { return g_islocal; }
		}

		/// <summary>
		/// Auto connect display computer
		/// </summary>
		public bool AutoConnect
		{
			get { return g_autoconnect; }
			set { g_autoconnect = value; }
		}


		/// <summary>
		/// Determines if we are connected to remote computer
		/// </summary>
		public bool IsConnected
		{
			get { return g_isconnected; }
		}


		/// <summary>
		/// Flag to determine if connection is gracefully disconnecting...
		/// </summary>
		public bool Disconnecting
		{
			get { return g_disconnecting; }
			set { g_disconnecting = value; }
		}



		/// <summary>
		/// Reference to codebase object
		/// </summary>
		public Code4 Codebase
		{
			get { return g_cb; }
			set { g_cb = value; }
		}


		/// <summary>
		/// Return reference to logged in user
		/// </summary>
		public PP_AdminUser User
		{
			set { g_user = value; }
			get { return g_user; }
		}


		/// <summary>
		/// Return path where UI component DLL's are located
		/// </summary>
		public string ComponentPath
		{
			get { return g_componentpath; }
		}


		/// <summary>
		/// Return ArrayList of loaded components
		/// </summary>
		public ArrayList Components
		{
			get { return g_components; }
		}


		/// <summary>
		/// Return ArrayList of loaded Conditions
		/// </summary>
		public ArrayList Conditions
		{
			get { return g_conditions; }
		}


		/// <summary>
		/// Return ArrayList of loaded Actions
		/// </summary>
		public ArrayList Actions
		{
			get { return g_actions; }
		}


		/// <summary>
		/// Search functions
		/// </summary>
		public BaseCondition FindCondition(string Constant)
		{
			// A match on either the condition constant or the exception constant returns the
			// condition.
			foreach (BaseCondition condition in g_conditions)
				if (condition.CondConstant.Equals(Constant) || condition.ExceptConstant.Equals(Constant))
					return condition;

			return null;
		}

		public BaseCondition FindCondition(int ConstantNum)
		{
			foreach (BaseCondition condition in g_conditions)
				if (condition.CondConstantNum == ConstantNum || condition.ExceptConstantNum == ConstantNum)
					return condition;

			return null;
		}

		public BaseAction FindAction(string Constant)
		{
			foreach (BaseAction action in g_actions)
				if (action.Constant.Equals(Constant))
					return action;

			return null;
		}

		public BaseAction FindAction(int ConstantNum)
		{
			foreach (BaseAction action in g_actions)
				if (action.ConstantNum == ConstantNum)
					return action;

			return null;
		}

		/// <summary>
		/// Checks if the recommend to split checkbox should be activated
		/// </summary>
		/// <returns>true if the recommend to split checkbox should be activated</returns>
		public bool RecommendSplitMessage(bool AllUsers, bool HasExceptions, bool IntSent, bool IntRec, bool ExtSent, bool ExtRec)
		{
			foreach (BaseAction action in g_actions)
				if (action.Selected)
				{
					if (action.MessageSplit == PP_MessageSplitEnum.Required || action.MessageSplit == PP_MessageSplitEnum.Recommended)
						return true;
					// Here a split is recommended unless the rule applies to all users and has no
					// exceptions.
					if (action.MessageSplit == PP_MessageSplitEnum.RecommendedWhenNotGlobal && (AllUsers == false || (AllUsers == true && HasExceptions != false)))
						return true;
				}

			return false;
		}


		/// <summary>
		/// Find specific component by filename, e.g. "PPE_UIRuleParent.DLL"
		/// </summary>
		/// <returns></returns>
		public PP_Component FindComponent(string ComponentFileName)
		{
			// File names are compared without regard to case.
			foreach (PP_Component component in g_components)
				if (component.ComponentDescriptor.Filename.ToUpper().Equals(ComponentFileName.ToUpper()))
					return component;
			return null;
		}


		/// <summary>
		/// Returns the folder class instance tied to a specific folder ID
		/// </summary>
		public PP_Folder FindFolder(int FolderID)
		{
			PP_Folder folder = null;

			foreach (PP_Component component in g_components)
			{
				folder = component.GetFolder(FolderID);
				if (folder != null)
					return folder;
			}

			return null;
		}

		/// <summary>
		/// Returns the full folder tree path
		/// </summary>
		public string FolderTreePath(int FolderID)
		{
			PP_Folder folder = FindFolder(FolderID);
			if (folder != null)
				return folder.FolderTree;

			return "";
		}

		#endregion


		#region Licensing related stuff

		public ArrayList LicenseList
		{
			get { return g_licenseList; }
			set { g_licenseList = value; }
		}

		public bool HasValidLicense
		{
			get { return g_licensevalid; }
			set { g_licensevalid = value; }
		}

		public int LicenseUserCount
		{
			get { return g_licenseusercount; }
			set { g_licenseusercount = value; }
		}

		public PP_LicenseTypeEnum LicenseType
		{
			get { return g_lictype; }
			set { g_lictype = value; }
		}

		#endregion


		#region Install type & Cluster

		public PP_InstallTypeEnum InstallType
		{
			get
			{
				// Registry values other than the Exchange names, or a missing value, mean a
				// separate installation.
				string strType = RegUtils.GetPPStringEx(this, "InstallType");
				if (strType != null)
					switch (strType)
					{
						case "EX2000":
						case "EXCHANGE2000": return PP_InstallTypeEnum.Exchange2000;
						case "EX2003":
						case "EXCHANGE2003": return PP_InstallTypeEnum.Exchange2003;
					}

				return PP_InstallTypeEnum.Separate;
			}
		}

		public bool Cluster
		{
			// Only the exact string "1" counts as a cluster.
			get { return RegUtils.GetPPStringEx(this, "IsCluster").Equals("1") ? true : false; }
		}

		#endregion

		#region Check if first connection

		/// <summary>
		/// Get/Set property that determines if this is the first time we have connected to a Policy Patrol server
		/// </summary>
		public bool IsFirstConnection
		{
			// SYS_V5_INIT_COMPLETE = 0, or a missing value, means setup has not finished. The
			// setter inverts: assigning true writes 0 and assigning false writes 1. With no open
			// database, the getter returns false and the setter does nothing.
			get { return Codebase != null && DataUtils.GetSystemParameterInt(Codebase, "SYS_V5_INIT_COMPLETE", 0) == 0 ? true : false; }
			set
			{
				if (Codebase != null)
					DataUtils.SetSystemParameter(Codebase, "SYS_V5_INIT_COMPLETE", value == true ? 0 : 1);
			}
		}

		#endregion


		#region Control Policy Patrol Data Manager

		/// <summary>
		/// Determines if the Policy Patrol Data Manager service is running
		/// </summary>
		private bool IsDataManagerStarted()
		{
			// Any error while querying the service is reported as not running.
			bool closeExe = false;

			try
			{
				ServiceController ctrl = new ServiceController("s4service");
				ctrl.Refresh();
				if (ctrl.Status == ServiceControllerStatus.Running)
					closeExe = true;
				ctrl.Dispose();
			}
			catch
			{
			}

			return closeExe;
		}

		/// <summary>
		/// Starts the Policy Patrol Data Manager service
		/// </summary>
		private bool StartDataManager()
		{
			bool startExe = false;
			
			try
			{
				ServiceController ctrl = new ServiceController("s4service");
				ctrl.Refresh();
				if (ctrl.Status == ServiceControllerStatus.Stopped)
				{
					ctrl.Start();
					ctrl.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 10));
				}

				if (ctrl.Status == ServiceControllerStatus.Running)
					startExe = true;
				ctrl.Dispose();
			}
			catch
			{
			}

			return startExe;
		}

		#endregion


		#region Public functions & methods

		/// <summary>
		/// Login with username
		/// </summary>
		public bool Connect(string Username, bool IsAdmin, bool InternalLogin, bool SkipLicenseCheck, bool CenterProgressScreen, PP_RunConfigEnum RunWizard)
		{
			ProgressFormEx progform = null;
			// A centred progress screen has no owner window, which is needed when the main window
			// is not available.
			if (CenterProgressScreen == false)
				progform = new ProgressFormEx(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LOADDATA"), false);
			else
				progform = new ProgressFormEx(ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LOADDATA"), false);

			try
			{
				progform.UpdateTitle(ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_CONNECTTOCOMPUTER", g_displayname));
				g_cb = new Code4();
				// errOff = 1 makes the engine report failures through errorCode instead of raising
				// its own messages. The checks of errorCode below depend on this.
				g_cb.autoOpen = 1;
				g_cb.optimize = 1;
				g_cb.compatibility = 30;
				g_cb.errOff = 1;
				g_cb.errDefaultUnique = 20;
				g_cb.accessMode = 0;
				g_cb.readOnly = 0;
				g_cb.readLock = 0;
				g_cb.lockAttempts = 60;
				g_cb.lockDelay = 100;
				g_cb.lockEnforce = 1;
				g_cb.singleOpen = 0;
				g_cb.memStartBlock = 20;

				// Create database tables locally if missing
				if (IsLocal == true)
					try
					{
						// Get path of data files and local path of installation files
						string DataPath = RegUtils.GetPPString("DataPath");
						// Template files are copied only where the target does not exist, so
						// existing data is never overwritten. Any failure here is ignored.
						string InstPath = Path.Combine(RegUtils.GetPPString("ProgramPath"), "Install\\Data");

						// Copy dbf files from installation folder if target files don't exist
						foreach (string sourcefile in Directory.GetFiles(InstPath, "PP*.*"))
						{
							FileInfo n = new FileInfo(sourcefile);

							string targetfile = Path.Combine(DataPath, n.Name);
							if (File.Exists(targetfile) == false)
								File.Copy(sourcefile, targetfile, false);
						}
					}
					catch
					{
					}

				// Detect if Code Base is running (if local)...
				if (IsLocal == true && IsDataManagerStarted() == false)
					StartDataManager();

				// Open database table connection to database
				g_cb.connect(IP, Port.ToString(), "<CODEBASE_USER>", "<CODEBASE_PASSWORD>", "");
				// A negative errorCode means the connection failed. g_cb is cleared, so Codebase
				// is null afterwards.
				if (g_cb.errorCode < 0)
				{
					progform.CloseIt();
					MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_LOGONFAILED", g_displayname, g_cb.errorCode.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					g_cb = null;
					return false;
				}

				// Create missing tables if local...
				DataTables.CreateTableStructureEx(g_cb);

				// Check if we have sufficient access to database engine
				if (IsLocal == false && RegUtils.GetPPStringEx(this, "DataPath").Equals(""))
				{
					progform.CloseIt();
					MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOACCESSRIGHTS") + "\n\nError:No access to registry.", ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					g_cb.closeAll();
					g_cb.initUndo();
					g_cb = null;
					return false;
				}

				int GroupID = 0;
				if (InternalLogin == true)
				{	// Internal login for components that requires more administrator level access...
					if (LoadInternalComponent() == false)
					{
						progform.CloseIt();
						MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOACCESSRIGHTS") + "\n\nError:Internal login not allowed.", ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						g_cb.closeAll();
						g_cb.initUndo();
						g_cb = null;
						return false;
					}
					
					// An internal login is always treated as administrator and keeps GroupID 0.
					IsAdmin = true;
				}
				else
				{
					// Check if user is allowed to connect...
					bool IsAdministrator = false;
					bool HasOnlyForTheseUsers = false;
					if (DataUtils.UserCanLogon(this, Username, out GroupID, out IsAdministrator, out HasOnlyForTheseUsers) != true)
					{
						progform.CloseIt();
						MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOLOGONRIGHTS") + "\n\nError: User '" + Username + "' not found in allowed user list.", ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						g_cb.closeAll();
						g_cb.initUndo();
						g_cb = null;
						return false;
					}
					// A user listed as an administrator may connect only when the caller asked for
					// an administrator login.
					if (IsAdministrator == true && IsAdmin == false)
					{
						progform.CloseIt();
						MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOLOGONRIGHTS") + "\n\nError: User '" + Username + "' not in Administrators group.", ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						g_cb.closeAll();
						g_cb.initUndo();
						g_cb = null;
						return false;
					}

					// A non-administrator gets administrator rights exactly when
					// HasOnlyForTheseUsers is true.
					if (IsAdministrator == false)
						IsAdmin = HasOnlyForTheseUsers;
				}
				g_user = new PP_AdminUser(Username, IsAdmin, GroupID, DataUtils.GetEmailAddressFromDomainName(Codebase, Username));

				// Check license
				if (SkipLicenseCheck == false)
				{
					bool licenseExpired = false;					// Set to true if license has expired
					string licenseErrorMessage = "";				// Error message thrown if license generates an exception
					bool licenseAborted = false;					// Set to true if license check was stopped due to missing license

					// This loop repeats only after the evaluation license form has been shown, so
					// a serial entered there is read back from PP4_LICENSES on the next pass. It
					// ends when serials exist, when no prompt may be shown, or when an expired
					// license aborts the login.
					while (true)
					{
						try
						{
							LicenseList licenseList = new LicenseList();
							ValidatorClass licenseValidator = new ValidatorClass();
					
							Data4 licTable = new Data4(g_cb, "PP4_LICENSES");
							Field4 fieldSerial = new Field4(licTable, "Serial");

							licTable.top();
							while (licTable.eof() == 0)
							{
								licenseList.Add(fieldSerial.str());
								g_licenseList.Add(fieldSerial.str());
								licTable.skip(1);
							}
							licTable.close();

							// The decision is based on the serials collected into g_licenseList,
							// not on the local licenseList passed to the validator.
							if (g_licenseList.Count == 0)
							{
								g_licensevalid = false;
								g_licenseusercount = 0;
							}
							else
							{
								string licenseType = "";
								Int16 licenseExpiryDays = 0;			// Not used
								bool licenseExpiresSoon = false;
								bool licenseExpiresIn1Day = false;

								licenseValidator.AnyValidLicense(licenseList, ref g_licensevalid, ref licenseType, ref licenseExpiryDays, ref g_licenseusercount, ref licenseExpiresSoon, ref licenseExpiresIn1Day, ref licenseExpired);
								switch (licenseType)
								{
									case "PPA":	g_lictype = PP_LicenseTypeEnum.Archiving;				break;
									case "PPD":	g_lictype = PP_LicenseTypeEnum.Disclaimers;				break;
									case "PPS":	g_lictype = PP_LicenseTypeEnum.AntiSpam;				break;
									case "PPZ":	g_lictype = PP_LicenseTypeEnum.Zip;						break;
									case "PPE":	g_lictype = PP_LicenseTypeEnum.Enterprise;				break;
									case "PDA":	g_lictype = PP_LicenseTypeEnum.DisclaimersAndArchiving;	break;
									case "PDS":	g_lictype = PP_LicenseTypeEnum.DisclaimersAndAntiSpam;	break;
									default:	g_lictype = PP_LicenseTypeEnum.Unknown;					break;
								}

								// The 7-day notice takes precedence over the 1-day notice, and
								// neither is shown when connecting remotely.
								if (licenseExpired == false && licenseExpiresSoon != false && IsLocal == true)
								{	// Notify the administrator that the license will expire soon (but only on the local computer!)
									progform.Hide();
									MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LICENSEEXPIRESIN7DAYS"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
									progform.Show();
									Application.DoEvents();
								}
								else if (licenseExpired == false)
								{
									if (licenseExpiresIn1Day == true && IsLocal == true)
									{	// Notify the administrator that the license will expire soon (but only on the local computer!)
										progform.Hide();
										MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LICENSEEXPIRESIN1DAY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
										progform.Show();
										Application.DoEvents();
									}
								}
							}
						}
						catch (Exception ex)
						{
							licenseErrorMessage = ex.Message;
							g_licensevalid = false;
							g_licenseusercount = 0;
						}


						// Notify the administrator that the license is not available (but only if we can show the register form!)
						if (IsLocal == true && g_licenseList.Count == 0)
						{
							if (licenseExpired != false)
							{	// License has expired!
								progform.Hide();
								MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_NOVALIDLICENSEFOUND"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
								try
								{
									Process p = new Process();
									p.StartInfo.FileName = "iexplore.exe";
									p.StartInfo.Arguments = "http://www.vendor-store.example/order.htm";
									p.Start();
								}
								catch{}
								progform.Show();
								Application.DoEvents();
								// Stop program execution due to missing license...
								licenseAborted = true;
								break;
							}
						}
	
						// The serial prompt appears only on the local computer, or on a cluster
						// node whose registry has ProcessorInstalled = "1". Everywhere else the
						// loop ends, and the login continues without a valid license.
						if (g_licenseList.Count == 0 && (IsLocal == true || (Cluster == true && RegUtils.GetPPString("ProcessorInstalled").Equals("1"))))
						{	// No license found so prompt the user to enter a new serial number
							progform.Hide();
							frmEvalLicense licFrm = new frmEvalLicense(this);
							// When a setup wizard is pending, no main window is shown to own the
							// dialog, so the form is placed manually and given its own taskbar
							// entry.
							if (RunWizard != PP_RunConfigEnum.None)
							{
								licFrm.StartPosition = FormStartPosition.Manual;
								licFrm.ShowInTaskbar = true;
								licFrm.ShowDialog();
							}
							else
							{	// Align the dialog with the current application window
								licFrm.ShowDialog(((Node)ComputerNode).ParentSmartControl.FindForm());
							}
							licFrm.Dispose();
							progform.Show();
							Application.DoEvents();
						}
						else
						{
							break;
						}
					}
	
					// Show the license problems...
					if (licenseAborted == false && licenseErrorMessage.Length > 0)
					{
						progform.Hide();
						MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_ERROR_FAILEDTOCHECKLICENSE", licenseErrorMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						progform.Show();
						Application.DoEvents();
					}
				}


				// Load components...	(if components are already loaded, then clear collection just to be sure)
				if (g_components != null)
					g_components.Clear();
				if (g_conditions != null)
					g_conditions.Clear();
				if (g_actions != null)
					g_actions.Clear();
				
				// Tree redraws are suspended while nodes are added, and resumed on the component
				// failure path as well as on success.
				ComputerNode.ParentSmartControl.SuspendUpdate();
				if (LoadComponents(progform) == false)
				{
					progform.CloseIt();
					MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_LOGONFAILED", g_displayname, "Failed to load components"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					g_cb.closeAll();
					g_cb.initUndo();
					g_cb = null;
					ComputerNode.ParentSmartControl.ResumeUpdate();
					return false;
				}

				// Make sure we don't have duplicate constants...
				Hashtable hashSrt = new Hashtable();
				foreach (BaseCondition c in Conditions)
				{
					if (hashSrt.ContainsKey(c.CondConstantNum) == false)
						hashSrt.Add(c.CondConstantNum, c);
					else
					{
						progform.CloseIt();
						MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), "Duplicate condition constant (" + c.Name + ")", ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
					
					
					if (hashSrt.ContainsKey(c.ExceptConstantNum) == false)
						hashSrt.Add(c.ExceptConstantNum, c);
					else
					{
						progform.CloseIt();
						MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), "Duplicate exception constant (" + c.Name + ")", ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
				}

				// Actions use a separate key space, so an action may reuse a number taken by a
				// condition.
				hashSrt.Clear();
				foreach (BaseAction a in Actions)
				{
					if (hashSrt.ContainsKey(a.ConstantNum) == false)
						hashSrt.Add(a.ConstantNum, a);
					else
					{
						progform.CloseIt();
						MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(), "Duplicate action constant (" + a.Name + ")", ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
				}

				ComputerNode.ParentSmartControl.ResumeUpdate();
				g_isconnected = true;
				// Image 2 marks a connected computer and image 1 a disconnected one.
				ComputerNode.ImageIndex = 2;
				progform.CloseIt();

				if (IsFirstConnection == true)
				{	// This is the first time this user has connected, determine if an initialization or upgrade config preset should be performed
					// The flag is cleared before any wizard runs, so a wizard that is cancelled or
					// fails will not be offered again on the next login.
					IsFirstConnection = false;
					if (Cluster == true)
					{
						// A cluster node picks a wizard from the data: an empty PP4_USERS runs the
						// initial setup, otherwise the upgrade wizard. The RunWizard argument is
						// ignored here.
						if (DataUtils.GetTableRowCount(Codebase, "PP4_USERS") == 0)
							RunInitConfig();
						else
							RunUpgradeConfig();
					}
					else if (IsLocal == true)
						switch (RunWizard)
						{
							case PP_RunConfigEnum.InitConfig:		RunInitConfig();	break;
							case PP_RunConfigEnum.UpgradeConfig:	RunUpgradeConfig();	break;
							case PP_RunConfigEnum.None:
								// With no explicit request, an empty PP4_ASCATEGORIES is taken as
								// a sign of upgraded data needing the upgrade wizard.
								if (DataUtils.GetTableRowCount(Codebase, "PP4_ASCATEGORIES") == 0)
									RunUpgradeConfig();
								break;
						}
				}

				// The parameter is set to "1" before the domains are added, so the whitelist
				// seeding is tried once per database even if it returns early.
				if (DataUtils.GetSystemParameterInt(Codebase, "SYS_AS_PREDEF_EXCLUDE", 0) == 0)
				{
					DataUtils.SetSystemParameter(Codebase, "SYS_AS_PREDEF_EXCLUDE", "1");
					AddExcludeWhitelistDomains();
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this);
				frm.ShowDialog();
				return false;
			}

			// true is returned only when the connect sequence completed without an unexpected
			// exception.
			return true;
		}


		/// <summary>
		/// Loads all UI component DLL's dynamically
		/// </summary>
		private bool LoadComponents(ProgressFormEx progform)
		{
			string[] componentfiles = null;

			//	PPE_RuleParent component must be loaded first...
			if (RegUtils.GetPPString("DontUseComponentPath").Equals("1"))
			{
				componentfiles = new String[] { @"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_RuleParent\bin\Debug\PPE_RuleParent.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Rules\bin\Debug\PPE_Rules.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Disclaimers\bin\Debug\PPE_Disclaimers.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Compression\bin\Debug\PPE_Compression.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_AntiSpam\bin\Debug\PPE_AntiSpam.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Categories\bin\Debug\PPE_Categories.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_AntiVirus\bin\Debug\PPE_AntiVirus.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Kaspersky\bin\Debug\PPE_Kaspersky.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Backup\bin\Debug\PPE_Backup.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Folders\bin\Debug\PPE_Folders.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_FolderSearch\bin\Debug\PPE_FolderSearch.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_ReportJobs\bin\Debug\PPE_ReportJobs.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Greylist\bin\Debug\PPE_Greylist.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Agents\bin\Debug\PPE_Agents.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_History\bin\Debug\PPE_History.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Events\bin\Debug\PPE_Events.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Tools\bin\Debug\PPE_Tools.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Reports\bin\Debug\PPE_Reports.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_AutoReply\bin\Debug\PPE_AutoReply.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_POP3\bin\Debug\PPE_POP3.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Options\bin\Debug\PPE_Options.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Templates\bin\Debug\PPE_Templates.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Filters\bin\Debug\PPE_Filters.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Stationary\bin\Debug\PPE_Stationary.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Languages\bin\Debug\PPE_Languages.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_AttachMaps\bin\Debug\PPE_AttachMaps.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Schedules\bin\Debug\PPE_Schedules.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_WebOptions\bin\Debug\PPE_WebOptions.dll",
												@"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Users\bin\Debug\PPE_Users.dll"
											  };

				// In this mode the listed DLL paths are absolute, so ComponentPath is not used to
				// find them.
				g_componentpath = @"c:\";
			}
			else
			{
				string dllpath = MiscUtils.StripBackslash(RegUtils.GetPPString("ComponentPath"));
				
				componentfiles = new String[] { dllpath + "\\PPE_RuleParent.dll",			// This MUST BE FIRST!
												dllpath + "\\PPE_Rules.dll",
												dllpath + "\\PPE_Disclaimers.dll",
												dllpath + "\\PPE_Compression.dll",
												dllpath + "\\PPE_AntiSpam.dll",
												dllpath + "\\PPE_Categories.dll",
												dllpath + "\\PPE_AntiVirus.dll",
												dllpath + "\\PPE_Kaspersky.dll",
												dllpath + "\\PPE_Backup.dll",
												dllpath + "\\PPE_Folders.dll",
												dllpath + "\\PPE_FolderSearch.dll",
												dllpath + "\\PPE_ReportJobs.dll",
												dllpath + "\\PPE_Greylist.dll",
												dllpath + "\\PPE_Agents.dll",
												dllpath + "\\PPE_History.dll",
												dllpath + "\\PPE_Events.dll",
												dllpath + "\\PPE_Tools.dll",
												dllpath + "\\PPE_Reports.dll",
												dllpath + "\\PPE_AutoReply.dll",
												dllpath + "\\PPE_POP3.dll",
												dllpath + "\\PPE_Options.dll",
												dllpath + "\\PPE_Templates.dll",
												dllpath + "\\PPE_Filters.dll",
												dllpath + "\\PPE_Stationary.dll",
												dllpath + "\\PPE_Languages.dll",
												dllpath + "\\PPE_AttachMaps.dll",
												dllpath + "\\PPE_Schedules.dll",
												dllpath + "\\PPE_WebOptions.dll",
												dllpath + "\\PPE_Users.dll"
											  };
			}

			if (progform != null)
				progform.ShowStatus(componentfiles.Length);

			foreach (string componentpath in componentfiles)
			{
				// Missing DLLs are skipped without a message, but the progress bar still advances,
				// so it always reaches componentfiles.Length.
				if (File.Exists(componentpath))
				{
					// Update progress status
					progform.UpdateDetailMessage(MiscUtils.ExtractFilename(componentpath));
					if (progform.Focused == false)
						progform.Focus();

					// First load the assembly UI dll...
					Assembly assembly = Assembly.LoadFrom(componentpath);
	
					// Then grab the descriptor...
					object[] args = new object[] { this };
					Type t = assembly.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor");
					if (t != null)
					{
						BaseComponentDescriptor componentdescriptor = (BaseComponentDescriptor)Activator.CreateInstance(t, args);
						
						// Check if license is valid...
						if (componentdescriptor.LicenseIsValid == true)
						{
							PP_Component componentclass = new PP_Component(this, assembly, componentdescriptor);
							g_components.Add(componentclass);
	
							// Add conditions and actions to collection
							componentdescriptor.AddConditions(ref g_conditions);
							componentdescriptor.AddActions(ref g_actions);

							// Register component with parent component and create parent folder (if required)
							int parentFolderID = 0;
							// A parentFolderID of 0 means the component has no folder, so it gets
							// no tree node and no parent folder. Its conditions and actions are
							// still registered.
							if (componentclass.RegisterComponent(out parentFolderID) == true && parentFolderID != 0)
							{
								// Determine icon
								Node newParentNode = null;
								if (componentclass.ComponentDescriptor.ShowComponentIcon() == true)
								{
									newParentNode = new Node();
									newParentNode.UseMnemonic = false;
									newParentNode.Text = componentclass.ComponentDescriptor.Name;
									newParentNode.Tag = componentclass;
									// Every component and folder node appends a new image, and its
									// index is the last position in the list, so the image list
									// grows with each node created.
									ComputerNode.ParentSmartControl.ItemsImageList.Images.Add(componentclass.ComponentDescriptor.ComponentIcon);
									newParentNode.ImageIndex = ComputerNode.ParentSmartControl.ItemsImageList.Images.Count - 1;

									// Check if we have a parent component
									string parentComponentFilename = "";
									// A parent component is found only if it was loaded earlier in
									// componentfiles. This is why PPE_RuleParent must stay first
									// and parents must come before their children.
									if (componentclass.ComponentDescriptor.HasParentComponent(out parentComponentFilename) == true)
										componentclass.ParentComponent = FindComponent(parentComponentFilename);
								}

								// Create parent folder for component
								componentclass.ParentFolder = new PP_Folder(componentclass, parentFolderID, -1, "PARENT", componentclass.ComponentDescriptor.Name, componentclass.ComponentDescriptor.Description,	newParentNode);
								
								// Setup tree view
								if (componentclass.ComponentDescriptor.ShowComponentIcon() == true)
								{
									if (componentclass.ParentComponent != null)
									{
										// The descriptor decides whether the node goes to the top
										// of the parent folder or to the end.
										if (componentclass.ComponentDescriptor.ParentComponentInsertFirst() == true)
											componentclass.ParentComponent.ParentFolder.FolderNode.Items.Insert(0, (SmartItem)newParentNode);
										else
											componentclass.ParentComponent.ParentFolder.FolderNode.Items.Add(newParentNode);			// Slap it on parent folder instead...
									}
									else
										ComputerNode.Items.Add(newParentNode);

									// Create child folders...
									newParentNode.Expanded = false;
									Data4 foldertable = new Data4(Codebase, "PP4_FOLDERS");
									CreateChildFolders(foldertable, componentclass, newParentNode, componentclass.ParentFolder.FolderID);
									foldertable.close();
	
									// Sort child folders	(must do it after all folders have been created in a subsequent step!)
									SortChildFolders(newParentNode);

									// Resort parent folder if needed...
									if (componentclass.ParentComponent != null && componentclass.ComponentDescriptor.ResortParentFolders == true)
										SortChildFolders(componentclass.ParentComponent.ParentFolder.FolderNode);
						
									ComputerNode.Expanded = true;
								}
							}
						}
					}
				}

				// Updated progress bar for each component file
				if (progform != null)
					progform.StepStatus();
			}

			// Sort conditions based on their sort ID...
			{
				SortedList srt = new SortedList();
				foreach (BaseCondition condition in g_conditions)
				{
					float sortID = Convert.ToSingle(condition.SortID);
					while (srt.ContainsKey(sortID) == true) sortID += 0.001f;
					srt.Add(sortID, condition);
				}
				g_conditions = new ArrayList();
				foreach (DictionaryEntry de in srt)
					g_conditions.Add(de.Value);
			}


			// Sort actions based on their sort ID...
			{
				SortedList srt = new SortedList();
				foreach (BaseAction action in g_actions)
				{
					// Actions are ordered by ConstantNum rather than by a SortID. Ties are
					// separated the same way as conditions, by adding 0.001.
					float sortID = Convert.ToSingle(action.ConstantNum);
					while (srt.ContainsKey(sortID) == true) sortID += 0.001f;
					srt.Add(sortID, action);
				}
				g_actions = new ArrayList();
				foreach (DictionaryEntry de in srt)
					g_actions.Add(de.Value);
			}

			progform.HideStatus();
			return true;
		}
		


		/// <summary>
		/// Creates all child folder structures under specific node
		/// </summary>
		private void CreateChildFolders(Data4 foldertable, PP_Component Component, Node ParentNode, int FolderID)
		{
			try
			{
				Field4 fldFolderID = new Field4(foldertable, "FOLDER_ID");
				Field4 fldName = new Field4(foldertable, "NAME");
				Field4 fldType = new Field4(foldertable, "TYPE");
				Field4 fldDesc = new Field4(foldertable, "DESC");

				Relate4set relatedSet = new Relate4set(foldertable);
				// Only rows whose PARENT_ID equals FolderID are visited, ordered by FOLDER_ID. The
				// same table object is reused by the recursive calls.
				relatedSet.querySet("PARENT_ID=" + FolderID.ToString());
				relatedSet.sortSet("FOLDER_ID");
				relatedSet.top();
				while (relatedSet.eof() == 0)
				{
					// Deleted folder records are skipped. The %SYSTEM% folder appears only when
					// SYS_SHOW_SYSTEM_FOLDERS equals 1.
					if (foldertable.deleted() == 0)
					{		
						if (!fldName.str().Equals("%SYSTEM%") || (fldName.str().Equals("%SYSTEM%") && DataUtils.GetSystemParameterInt(this.Codebase, "SYS_SHOW_SYSTEM_FOLDERS", 0) == 1))
						{	// Only show %SYSTEM% folder if we have a special system parameter turned on for this...
							Node childNode = new Node();
							childNode.UseMnemonic = false;
							string childFolderName = Component.ComponentDescriptor.ChildFolderName(fldType.str());
							// The descriptor may give a name for the folder type; if it returns an
							// empty string, the stored NAME is used.
							childNode.Text = childFolderName.Length > 0 ? childFolderName : fldName.str();
							ComputerNode.ParentSmartControl.ItemsImageList.Images.Add(Component.ComponentDescriptor.ChildFolderIcon(fldType.str()));
							childNode.ImageIndex = ComputerNode.ParentSmartControl.ItemsImageList.Images.Count - 1;

							// Create a folder class and store it under node's Tag property
							PP_Folder folderclass = new PP_Folder(Component, fldFolderID.getInt(), FolderID, fldType.str(), fldName.str(), fldDesc.str(), childNode);
							childNode.Tag = folderclass;
							childNode.Expanded = false;

							// Component has the opportunity to override the folder visibility, default is set to visible
							if (Component.ComponentDescriptor.FolderVisibility(folderclass))
							{
								ParentNode.Items.Add(childNode);

								// Recursively add child folders...
								CreateChildFolders(foldertable, Component, childNode, folderclass.FolderID);
							}
						}
					}
					relatedSet.skip(1);
				}
				relatedSet.free();
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}
		}

		/// <summary>
		/// Sorts child folders in sorted order...
		/// </summary>
		private void SortChildFolders(Node ParentNode)
		{
			// Sort all of its child nodes
			foreach (Node childNode in ParentNode.Items)
				SortChildFolders(childNode);

			// Sort child nodes
			SortedList srt = new SortedList(ParentNode.Items.Count);
			foreach (Node childNode in ParentNode.Items)
			{
				string newName = childNode.Text;
				// Tree items with the same text get a numeric suffix on their sort key only, so
				// they can all be stored: "Rules", "Rules1", "Rules2". The visible text is
				// unchanged, and duplicates keep the order in which they were added.
				int testno = 0;
				
				while (srt.ContainsKey(newName) == true)
				{
					testno++;
					newName = childNode.Text + testno.ToString();
				}
				srt.Add(newName, childNode);
			}
			// All items are removed and then re-added in key order, because the tree items are
			// rearranged in place rather than rebuilt.
			while (ParentNode.Items.Count > 0)
				ParentNode.Items.RemoveAt(0);
			foreach (DictionaryEntry de in srt)
				ParentNode.Items.Add((Node)de.Value);
		}


		/// <summary>
		/// Load PPE_Support.DLL component and check that it permits an internal login
		/// </summary>
		/// <returns></returns>
		private bool LoadInternalComponent()
		{
			try
			{
				string DLLPath = "";
				if (RegUtils.GetPPString("DontUseComponentPath").Equals("1"))
					DLLPath = @"D:\Projects\PolicyPatrol\5.0\Administration\Source\PPE_Support\bin\Debug\PPE_Support.DLL";
				else
				{
					string PathDLL = MiscUtils.StripBackslash(RegUtils.GetPPString("ComponentPath"));
					DLLPath = PathDLL + "\\PPE_Support.DLL";
				}

				if (File.Exists(DLLPath) == true)
				{
					// First load the assembly UI dll...
					Assembly assembly = Assembly.LoadFrom(DLLPath);
	
					// Then grab the descriptor...
					object[] args = new object[] { this };
					Type t = assembly.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor");
					if (t != null)
					{
						BaseComponentDescriptor componentdescriptor = (BaseComponentDescriptor)Activator.CreateInstance(t, args);
						
						// Check if license is valid...
						if (componentdescriptor.LicenseIsValid == true && componentdescriptor.Type.Equals("SUPPORT") == true)
							return true;
					}
				}
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}

			return false;
		}

		/// <summary>
		/// Disconnect cleanly from server....
		/// </summary>
		public void Disconnect()
		{
			// Disconnecting stays true while the connection is torn down, and is reset even if an
			// exception occurs.
			g_disconnecting = true;

			try
			{
				ProgressFormEx progform = new ProgressFormEx(((Node)ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_DISCONNECT_PROGRESS", DisplayName), false);
				g_cb.closeAll();
				g_cb.initUndo();
				// User is null after a disconnect until the next Connect creates a new one.
				g_user = null;
				ComputerNode.Items.Clear();
				g_isconnected = false;
				ComputerNode.ImageIndex = 1;
				progform.CloseIt();
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}

			g_disconnecting = false;
		}


		/// <summary>
		/// Finds a component class based on the Filename
		/// </summary>
		public PP_Component GetComponent(string Filename)
		{
			foreach (PP_Component testcomponent in this.Components)
				if (testcomponent.ComponentDescriptor.Filename.ToLower().Equals(Filename.ToLower()))
					return testcomponent;

			return null;
		}


		/// <summary>
		/// Occurs when Config properties frame needs to be shown during operator login routine
		/// </summary>
		public bool ConfigProperties(Form parent)
		{
			try
			{	// Use the first loaded component for the config properties
				// Components[0] is the first component that loaded with a valid license; normally
				// this is PPE_RuleParent. At least one component must be loaded, or this throws.
				PP_Component componentclass = (PP_Component)this.Components[0];

				System.Windows.Forms.Control []configForm = new Control[3];
				bool dbIsModified = false;
				configForm[0] = new ucStepSysNotification();
				configForm[1] = new ucStepSysExclude();
				configForm[2] = new ucStepModified();
				frmProperties propfrm = new frmProperties(configForm, componentclass.ParentFolder, componentclass.ComponentDescriptor.MinimumPropertiesSize, false, "", ResourceUtils.GetString("FRMCONFIG_CAPTION"), ResourceUtils.GetString("PPFRMCONFIG_LBLTITLE"), ResourceUtils.GetString("PPFRMCONFIG_LBLTITLEDESC"), "", "", null, out dbIsModified);
				// The false returned when dbIsModified is false from the constructor happens
				// without the dialog ever being shown.
				if (dbIsModified == false)
					return false;
				
				if (propfrm.ShowDialog(parent) == DialogResult.OK)
				{
					propfrm.Dispose();
					return true;
				}
				propfrm.Dispose();
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}

			return false;
		}


		/// <summary>
		/// Occurs when system parameter needs to be updated
		/// </summary>
		public bool SysParamProperties(Form parent)
		{
			try
			{	// Use the first loaded component for the system parameter properties
				PP_Component componentclass = (PP_Component)this.Components[0];

				System.Windows.Forms.Control []configForm = new Control[2];
				bool dbIsModified = false;
				configForm[0] = new ucStepSysParams();
				configForm[1] = new ucStepModified();
				frmProperties propfrm = new frmProperties(configForm, componentclass.ParentFolder, componentclass.ComponentDescriptor.MinimumPropertiesSize, false, "", ResourceUtils.GetString("FRMSYSPARAM_CAPTION"), ResourceUtils.GetString("FRMSYSPARAM_TITLE"), ResourceUtils.GetString("FRMSYSPARAM_TITLEDESC"), "", "", null, out dbIsModified);
				if (dbIsModified == false)
					return false;

				if (propfrm.ShowDialog(parent) == DialogResult.OK)
				{
					propfrm.Dispose();
					return true;
				}
				propfrm.Dispose();
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}

			return false;
		}


		/// <summary>
		/// Run initial configuration wizard
		/// </summary>
		public void RunInitConfig()
		{
			frmWizard frm = new frmWizard(
				ResourceUtils.GetString("PP4_CONFIG_WIZARD_CAPTION"), 
				"", 
				new ucStep_Config_Welcome(), 
				(this.Components[0] as PP_Component).ParentFolder, 
				new Size(600, 450),
				"", 
				true);
			frm.StartPosition = FormStartPosition.Manual;
			frm.ShowInTaskbar = true;
			frm.ShowHelpButton = false;
			frm.ShowDialog();
		}


		/// <summary>
		/// Run upgrade configuration wizard
		/// </summary>
		public void RunUpgradeConfig()
		{
			bool showMessage = true;

			// The upgrade wizard runs only for anti-spam licenses, or for Enterprise while
			// SYS_ANTISPAM_ENABLE is 1 (the default when it is missing). Every other license type
			// skips it.
			switch (this.LicenseType)
			{
				case PP_LicenseTypeEnum.AntiSpam:
				case PP_LicenseTypeEnum.DisclaimersAndAntiSpam:
					showMessage = false;
					break;

				case PP_LicenseTypeEnum.Enterprise:
					if (DataUtils.GetSystemParameterInt(this.Codebase, "SYS_ANTISPAM_ENABLE", 1) == 1)
						showMessage = false;
					break;
			}

			if (showMessage == false)
			{
				frmWizard frm = new frmWizard(
					ResourceUtils.GetString("PP4_UPGRADE_WIZARD_CAPTION"), 
					"", 
					new ucStep_Upgrade_Welcome(), 
					(this.Components[0] as PP_Component).ParentFolder, 
					new Size(600, 450),
					"", 
					true);
				frm.StartPosition = FormStartPosition.Manual;
				frm.ShowInTaskbar = true;
				frm.ShowHelpButton = false;
				frm.ShowDialog();
			}
		}


		/// <summary>
		/// Add predefined domains to excluded whitelist...
		/// </summary>
		public void AddExcludeWhitelistDomains()
		{
			Hashtable domainsToCheck = new Hashtable();

			// Get all domains from user tables...
			Data4 userTable = new Data4(this.Codebase, "PP4_USERS");
			// If a table cannot be opened the method returns without adding anything. The error
			// code is cleared, or every later open on this connection would be refused.
			if (this.Codebase.errorCode != 0)
			{
				this.Codebase.errorCode = 0;
				return;
			}
			Field4 userTypeField = new Field4(userTable, "TYPE");
			Field4 userEmailField = new Field4(userTable, "EMAIL");
			userTable.top();
			while (userTable.eof() == 0)
			{
				// Only users of TYPE 0 contribute domains. Proxy addresses below are taken
				// regardless of type.
				if (userTypeField.getInt() == 0)
				{
					// Domains are compared in lower case, so "Example.COM" and "example.com"
					// produce one entry. Addresses without a domain give an empty string and are
					// skipped.
					string domainName = MiscUtils.GetEmailDomain(userEmailField.str()).ToLower();
					if (domainName.Length > 0 && domainsToCheck.ContainsKey(domainName) == false)
						domainsToCheck.Add(domainName, null);
				}

				userTable.skip(1);
			}
			userTable.close();

			// Get all domains from user proxy tables...
			Data4 userProxyTable = new Data4(this.Codebase, "PP4_USERS_PROXY");
			if (this.Codebase.errorCode != 0)
			{
				this.Codebase.errorCode = 0;
				return;
			}
			Field4 userProxyEmailField = new Field4(userProxyTable, "EMAIL");
			userProxyTable.top();
			while (userProxyTable.eof() == 0)
			{
				string domainName = MiscUtils.GetEmailDomain(userProxyEmailField.str()).ToLower();
				if (domainName.Length > 0 && domainsToCheck.ContainsKey(domainName) == false)
					domainsToCheck.Add(domainName, null);

				userProxyTable.skip(1);
			}
			userProxyTable.close();

			// Add the domains that are not yet whitelisted...
			if (domainsToCheck.Count > 0)
			{
				// Update the filter list so we can add excluded "destination" filters to whitelist
				Data4 filterTable = new Data4(this.Codebase, "PP4_FILTER_ELEMS");
				if (this.Codebase.errorCode != 0)
				{
					this.Codebase.errorCode = 0;
					return;
				}
				Field4 flt_Id			= new Field4(filterTable, "FLT_ID");
				Field4 flt_Data			= new Field4(filterTable, "DATA");
				Field4 flt_Data2		= new Field4(filterTable, "DATA2");
				Field4 flt_Data_Regex	= new Field4(filterTable, "DATA_REGEX");
				Field4 flt_Data_Hash	= new Field4(filterTable, "DATA_HASH");
				Field4 flt_Data_Hash2	= new Field4(filterTable, "DATA_HASH2");
				Field4 flt_Alt_Hash		= new Field4(filterTable, "ALT_HASH");
				Field4 flt_Alt_Hash2	= new Field4(filterTable, "ALT_HASH2");
				Field4 flt_CaseSens		= new Field4(filterTable, "CASE_SENS");
				Field4 flt_MultiCnt		= new Field4(filterTable, "MULTI_CNT");
				Field4 flt_IsRegEx		= new Field4(filterTable, "IS_REGEX");
				Field4 flt_HasWild		= new Field4(filterTable, "HAS_WLDCRD");
				Field4 flt_Score		= new Field4(filterTable, "SCORE");

				Relate4set relatedSet = new Relate4set(filterTable);
				// The same filter ID is used both to find existing whitelist entries and to tag
				// the rows appended below. The two must match, or entries would be added again on
				// every run.
				relatedSet.querySet("FLT_ID=1100003");
				relatedSet.top();
				while (relatedSet.eof() == 0)
				{
					// Deleted records are ignored, so a domain whose entry was deleted is
					// whitelisted again.
					if (filterTable.deleted() == 0)
						if (domainsToCheck.ContainsKey(flt_Data.str()) == true)
							domainsToCheck.Remove(flt_Data.str());
					
					relatedSet.skip(1);
				}
				relatedSet.free();

				// The whole table stays locked while all new rows are appended, and is unlocked
				// before closing.
				filterTable.lockAll();
				foreach (DictionaryEntry de in domainsToCheck)
				{
					string whitelistEntry = de.Key.ToString();

					filterTable.appendStart();
					filterTable.blank();
					flt_Id.assignInt(1100003);
					flt_Data.assignUnicode(whitelistEntry);
					flt_Data2.assign(whitelistEntry);
					// Both hash fields receive the same value, and so do both alternate hash
					// fields.
					flt_Data_Hash.assignInt(whitelistEntry.GetHashCode());
					flt_Data_Hash2.assignInt(whitelistEntry.GetHashCode());
					// The alternate hash is stored with a trailing NUL character.
					flt_Alt_Hash.assign(MiscUtils.GetAltHashCode(whitelistEntry) + "\0");
					flt_Alt_Hash2.assign(MiscUtils.GetAltHashCode(whitelistEntry) + "\0");
					flt_CaseSens.assignInt(0);
					flt_MultiCnt.assignInt(0);
					flt_IsRegEx.assignInt(0);
					flt_Score.assignInt(0);
					flt_HasWild.assignInt(0);
					flt_Data_Regex.assignUnicode("");
					filterTable.append();
				}
				filterTable.unlock();
				filterTable.close();
			}
		}


		/// <summary>
		/// Gets Policy Patrol status from computer
		/// </summary>
		/// <param name="Status">byref status collection</param>
		/// <param name="ErrorMessage">byref error string</param>
		/// <returns>true if sucessfull, false if not sucesssful</returns>
		public bool GetPolicyPatrolStatus(out PPE_PolicyPatrolStatus[] Status, out string ErrorMessage)
		{	// Create the four status classes...
			// There are four status objects with IDs 1 to 4. The first failure returns at once,
			// leaving the later array entries null.
			Status = new PPE_PolicyPatrolStatus[4];

			Status[0] = new PPE_PolicyPatrolStatus(this, 1);
			if (Status[0].ReadStatus(out ErrorMessage) == false)
				return false;

			Status[1] = new PPE_PolicyPatrolStatus(this, 2);
			if (Status[1].ReadStatus(out ErrorMessage) == false)
				return false;

			Status[2] = new PPE_PolicyPatrolStatus(this, 3);
			if (Status[2].ReadStatus(out ErrorMessage) == false)
				return false;

			Status[3] = new PPE_PolicyPatrolStatus(this, 4);
			if (Status[3].ReadStatus(out ErrorMessage) == false)
				return false;

			return true;
		}


		/// <summary>
		/// Start all Policy Patrol services, IIS services and sinks
		/// </summary>
		/// <param name="StartSinks">true if all sinks should be started</param>
		/// <param name="StartServices">true if Policy Patrol services should be started</param>
		/// <param name="StartIIS">true if IIS services should be started</param>
		/// <param name="ErrorMessage">returns error message</param>
		/// <returns>true if all succeeded</returns>
		public bool StartPolicyPatrol(bool StartSinks, bool StartServices, bool StartIIS, out string ErrorMessage)
		{
			ErrorMessage = "";


			// Start order is IIS, then services, then sinks. Stopping runs in the reverse order.
			// The first failure stops the sequence and its message is returned.
			if (StartIIS == true && this.StartIIS(out ErrorMessage) == false)
				return false;

			if (StartServices == true && StartPPServices(out ErrorMessage) == false)
				return false;

			if (StartSinks == true)
			{	// Get and start all sinks...
				PPE_PolicyPatrolStatus[] sinks = null;
				if (GetPolicyPatrolStatus(out sinks, out ErrorMessage) == false)
					return false;

				foreach (PPE_PolicyPatrolStatus c in sinks)
				{
					// Sinks that are not both installed and registered are left alone.
					if (c.Installed && c.Registered)
					{
						if (c.Start(out ErrorMessage) == false)
							return false;
					}
				}
			}
			
			return true;
		}


		/// <summary>
		/// Stops all Policy Patrol services, IIS services and sinks
		/// </summary>
		/// <param name="StopSinks">true if all sink should be stopped</param>
		/// <param name="StopServices">true if Policy Patrol services should be stopped</param>
		/// <param name="StopIIS">true if IIS services should be stopped</param>
		/// <param name="ErrorMessage">returns error message</param>
		/// <returns>true if all succeeded</returns>
		public bool StopPolicyPatrol(bool StopSinks, bool StopServices, bool StopIIS, out string ErrorMessage)
		{
			ErrorMessage = "";

			if (StopSinks == true)
			{	// Get and stop all sinks...
				PPE_PolicyPatrolStatus[] sinks = null;
				if (GetPolicyPatrolStatus(out sinks, out ErrorMessage) == false)
					return false;

				foreach (PPE_PolicyPatrolStatus c in sinks)
				{
					if (c.Installed && c.Registered)
					{
						if (c.Stop(out ErrorMessage) == false)
							return false;
					}
				}
			}

			if (StopServices == true && StopPPServices(out ErrorMessage) == false)
				return false;

			if (StopIIS == true && this.StopIIS(out ErrorMessage) == false)
				return false;

			return true;
		}

		/// <summary>
		/// Export configuration to a file
		/// </summary>
		public bool ExportConfiguration(string Filename, out string ErrorMessage)
		{
			ErrorMessage = "";

			try
			{
				// The archive is removed first so that only the files selected here end up in it.
				if (File.Exists(Filename) == true)
					File.Delete(Filename);

		 		XceedZip z = new XceedZipClass();
				z.License("<XCEED_ZIP_LICENSE_KEY>");
				z.ZipFilename = Filename;
				z.EncryptionPassword = "<CONFIG_ARCHIVE_PASSWORD>";
				z.BasePath = MiscUtils.StripBackslash(RegUtils.GetPPStringEx(this, "DataPath"));

				// License, message history, event and download state files are left out so that
				// importing does not carry one machine's identity or history to another.
				z.FilesToExclude = "PP?_LICENSES.*|PP?_MSGHISTORY*.*|PP?_MSGEVENTS.*|PP*_rptjobuidl.dat|PP*_pop3uidl.txt";	// Exclude files that are specific to the current machine...
				z.FilesToProcess = "PP4_*.dbf|PP4_*.cdx|PP4_*.fpt|PPE_*.dbf|PPE_*.cdx|PPE_*.fpt";						// Include only files that are of interest...

				z.ProcessSubfolders = false;
				z.Zip();

				z = null;
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}

			return false;
		}


		/// <summary>
		/// Import configuration from a file
		/// </summary>
		/// <param name="Filename"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public bool ImportConfiguration(string Filename, out string ErrorMessage)
		{
			ErrorMessage = "";

			try
			{
				// Create Import and Backup folder paths, if they don't exist...
				string importfolder = MiscUtils.CreatePathFilename(RegUtils.GetPPStringEx(this, "DataPath"), "Import");
				// The backup folder name carries the time to the second, so two imports within the
				// same second share a folder. The prefix stays out of the format string, where its K
				// would stand for the time zone.
				string backupfolder = MiscUtils.CreatePathFilename(importfolder, "BACKUP_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
				if (Directory.Exists(importfolder) == false)
					Directory.CreateDirectory(importfolder);
				if (Directory.Exists(backupfolder) == false)
					Directory.CreateDirectory(backupfolder);


				// Make a backup of files that are about to be overwritten...
				foreach (string file in Directory.GetFiles(MiscUtils.StripBackslash(RegUtils.GetPPStringEx(this, "DataPath")), "PP?_*.*"))
					File.Copy(file, MiscUtils.CreatePathFilename(backupfolder, MiscUtils.ExtractFilename(file)), true);


				// Unzip the import file...
		 		XceedZip z = new XceedZipClass();
				z.License("<XCEED_ZIP_LICENSE_KEY>");
				z.ZipFilename = Filename;
				z.EncryptionPassword = "<CONFIG_ARCHIVE_PASSWORD>";
				z.UnzipToFolder = importfolder;
				z.Unzip();


				// Copy the unzipped import files to the regular data folder...
				foreach (string file in Directory.GetFiles(MiscUtils.StripBackslash(importfolder), "*.*"))
					File.Copy(file, MiscUtils.CreatePathFilename(RegUtils.GetPPStringEx(this, "DataPath"), MiscUtils.ExtractFilename(file)), true);

				
				z = null;
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}

			return false;
		}


		/// <summary>
		/// Starts all Policy Patrol services
		/// </summary>
		public bool StartPPServices(out string ErrorMessage)
		{
			ErrorMessage = "";

			Monitoring monitor = null;
			IChannel channel = null;

			try
			{
				if (IsLocal == true)
					monitor = new Monitoring();
				else
				{
					if (RemotingUtils.GetRemoteMonitorObject(IP, RemotePort, out monitor, out channel, out ErrorMessage) == false)
						return false;
				}

				// Services that do not exist are skipped. The first one that fails to start stops
				// the rest.
				if (monitor.ServiceExists("Policy Patrol Email Remote Manager"))		// PP3 legacy...
					if (monitor.StartService("Policy Patrol Email Remote Manager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_RemoteManager"))							// PP4 service
					if (monitor.StartService("PPE_RemoteManager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_POP3DL"))								// PP4 service
					if (monitor.StartService("PPE_POP3DL", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_UpdateManager"))							// PP4 service
					if (monitor.StartService("PPE_UpdateManager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_FldAgent"))								// PP4 service
					if (monitor.StartService("PPE_FldAgent", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_RemoteManager"))							// PP5 service
					if (monitor.StartService("PP4_RemoteManager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_POP3DL"))								// PP5 service
					if (monitor.StartService("PP4_POP3DL", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_BKSRV"))									// PP5 service
					if (monitor.StartService("PP4_BKSRV", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_Archiver"))								// PP5 service
					if (monitor.StartService("PPE_Archiver", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_UpdateManager"))							// PP5 service
					if (monitor.StartService("PP4_UpdateManager", out ErrorMessage) == false)
						return false;

				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			finally
			{
				// The remote channel is closed on every exit path; for a local monitor there is no
				// channel.
				if (channel != null)
				{
					string closeMessage;
					RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
					if (String.IsNullOrEmpty(ErrorMessage))
						ErrorMessage = closeMessage;
				}
			}

			return false;
		}


		/// <summary>
		/// Stops all Policy Patrol services
		/// </summary>
		public bool StopPPServices(out string ErrorMessage)
		{
			ErrorMessage = "";

			Monitoring monitor = null;
			IChannel channel = null;

			try
			{
				if (IsLocal == true)
					monitor = new Monitoring();
				else
				{
					if (RemotingUtils.GetRemoteMonitorObject(IP, RemotePort, out monitor, out channel, out ErrorMessage) == false)
						return false;
				}

				if (monitor.ServiceExists("Policy Patrol Email Remote Manager"))		// PP3 legacy...
					if (monitor.StopService("Policy Patrol Email Remote Manager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_RemoteManager"))							// PP4 service
					if (monitor.StopService("PPE_RemoteManager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_POP3DL"))								// PP4 service
					if (monitor.StopService("PPE_POP3DL", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_UpdateManager"))							// PP4 service
					if (monitor.StopService("PPE_UpdateManager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_FldAgent"))								// PP4 service
					if (monitor.StopService("PPE_FldAgent", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_RemoteManager"))							// PP5 service
					if (monitor.StopService("PP4_RemoteManager", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_POP3DL"))								// PP5 service
					if (monitor.StopService("PP4_POP3DL", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_BKSRV"))									// PP5 service
					if (monitor.StopService("PP4_BKSRV", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PPE_Archiver"))								// PP5 service
					if (monitor.StopService("PPE_Archiver", out ErrorMessage) == false)
						return false;

				if (monitor.ServiceExists("PP4_UpdateManager"))							// PP5 service
					if (monitor.StopService("PP4_UpdateManager", out ErrorMessage) == false)
						return false;

				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			finally
			{
				if (channel != null)
				{
					string closeMessage;
					RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
					if (String.IsNullOrEmpty(ErrorMessage))
						ErrorMessage = closeMessage;
				}
			}

			return false;
		}


		/// <summary>
		/// Starts IIS admin service
		/// </summary>
		public bool StartIIS(out string ErrorMessage)
		{
			ErrorMessage = "";

			Monitoring monitor = null;
			IChannel channel = null;

			try
			{
				if (IsLocal == true)
					monitor = new Monitoring();
				else
				{
					if (RemotingUtils.GetRemoteMonitorObject(IP, RemotePort, out monitor, out channel, out ErrorMessage) == false)
						return false;
				}

				if (monitor.StartIIS(out ErrorMessage) == false)
					return false;

				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			finally
			{
				if (channel != null)
				{
					string closeMessage;
					RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
					if (String.IsNullOrEmpty(ErrorMessage))
						ErrorMessage = closeMessage;
				}
			}

			return false;
		}


		/// <summary>
		/// Stops IIS admin service
		/// </summary>
		public bool StopIIS(out string ErrorMessage)
		{
			ErrorMessage = "";

			Monitoring monitor = null;
			IChannel channel = null;

			try
			{
				if (IsLocal == true)
					monitor = new Monitoring();
				else
				{
					if (RemotingUtils.GetRemoteMonitorObject(IP, RemotePort, out monitor, out channel, out ErrorMessage) == false)
						return false;
				}

				if (monitor.StopIIS(out ErrorMessage) == false)
					return false;

				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			finally
			{
				if (channel != null)
				{
					string closeMessage;
					RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
					if (String.IsNullOrEmpty(ErrorMessage))
						ErrorMessage = closeMessage;
				}
			}

			return false;
		}
		#endregion
	}
}
