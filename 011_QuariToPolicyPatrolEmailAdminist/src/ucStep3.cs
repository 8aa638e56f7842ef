/*
 * The last page of a three-step agent wizard, where the user enters the agent's name and
 * description (only the description in properties mode). Init loads NAME and DESC from the shared
 * ItemDataList, and ValidateData writes them back. For a new agent, ValidateData also checks that
 * the name is present and unique in the folder, reserves an agent ID, builds a GUID and grants the
 * service account rights on the chosen folder through a Monitoring object. GetNextStep then
 * appends a PP4_AGENTS row from values that earlier steps left in ItemDataList. Exceptions are
 * shown in an exception dialog rather than propagated.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components.AgentsTrees;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class	ucStep3
		:	BaseUCWizard
	{
		#region Member Variables

		private System.ComponentModel.Container components = null;
		private Xceed.Editors.WinPanel		winPanel1;
		private System.Windows.Forms.Panel	panelSep1;
		private Xceed.Editors.WinTextBox	txtAgentDesc;
		private System.Windows.Forms.Label	lblAgentDesc;
		private Xceed.Editors.WinTextBox	txtAgentName;
		private System.Windows.Forms.Label	lblAgentName;
		/// <summary>
		/// Never shown on screen; it only supplies the caption image that Init hands to the wizard.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		#endregion


		#region Constructor

		/// <summary>
		/// Designer text on the labels is replaced here with resource strings. Any failure is shown
		/// in a dialog, so construction still completes.
		/// </summary>
		public ucStep3()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Restores the control size saved by Dispose, so the page reopens at the size it
				// was last left at.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this );
				lblAgentName.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_LBLFILTERNAME");
				lblAgentDesc.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_LBLFILTERDESC");
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		#endregion


		#region Overrides

		/// <summary>
		/// Saves the current control size before disposing, which pairs with LoadControlSize in the
		/// constructor.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this );
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		#endregion
		
		#region Interface Implementations

		#region BaseUCWizard Interface Implementation

		/// <summary>
		/// Called each time the page is shown. It fills every out value before the try block, so
		/// the caller gets a full set of outputs even if loading the text boxes throws.
		/// </summary>
		public override void Init(out	string	Title,
			out	string	TitleDesc,
			out	string	InformationText,
			out System.Drawing.Image WizardImage,
			out System.Drawing.Image PropertiesImage,
			out	int		StepIndex,
			out	int		StepCount,
			out	bool	EnableBack,
			out	bool	EnableNext)
		{
			StepIndex			= 3;
			StepCount			= 3;
			if(PropertiesMode)
			{
				Title				= ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc			= ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title				= ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_TITLE");
				TitleDesc			= ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_TITLEDESC");
			}

			InformationText		= "";
			WizardImage			= picCaption.Image;
			PropertiesImage		= picCaption.Image;
			EnableBack			= true;
			EnableNext			= true;
			try
			{
				// Reloads the fields from ItemDataList, so text the user typed earlier reappears
				// after going Back and returning.
				txtAgentName.Text			= ItemDataList.GetItemValueStr("NAME", "");
				txtAgentDesc.Text			= ItemDataList.GetItemValueStr("DESC", "");
				txtAgentName.Focus();

				// In properties mode the name cannot be edited: the name row and its separator are
				// hidden and only the description stays.
				if(PropertiesMode)
				{
					lblAgentName.Visible	= false;
					txtAgentName.Visible	= false;
					panelSep1.Visible		= false;
				}
				
							
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}		
		}


		/// <summary>
		/// Returns false to keep the wizard on this page. The text is copied into ItemDataList
		/// before any check, so the values survive even when validation fails.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				ItemDataList.UpdateItem("NAME",		txtAgentName.Text , null);
				ItemDataList.UpdateItem("DESC",		txtAgentDesc.Text , null);
				
				if(!PropertiesMode)
				{
					if(txtAgentName.Text.Trim().Length == 0)
					{
						if (ShowMessages) MessageBox.Show(this,
							ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_VALIDATION_EMPTYNAME"), 
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
                        txtAgentName.Focus();
						return false;
					}

					// Looks for an existing agent with the same name, scoped by FOLDER_ID to the
					// current folder. A match blocks the step.
					if(DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase ,"PP4_AGENTS", 
						"NAME", txtAgentName.Text, 
						true, 
						"FOLDER_ID", Folder.FolderID))
					{
						if (ShowMessages) MessageBox.Show(this,
							ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_VALIDATION_ITEMEXISTS",txtAgentName.Text), 
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
                        txtAgentName.Focus();
						return false;
					}

				}


				//Making the webfolder ready
				if(!PropertiesMode)
				{
					// Folder setup runs only when messages may be shown. When ShowMessages is
					// false, NEW_AGENTID and GUID are not set here.
					if(ShowMessages)
					{
						Remoting.Monitoring	mon	=	null;
						System.Runtime.Remoting.Channels.IChannel channel	= null;
						string sError	= "";
	
						// A remote Monitoring object is used only when the computer is not local
						// and SYS_AGENT_LOGON_REMOTLEY is anything other than 1 (it defaults to
						// 1). In every other case a local instance is created, and channel stays
						// null.
						if(!Folder.Component.Computer.IsLocal && DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_AGENT_LOGON_REMOTLEY", 1) != 1)
						{
							if(!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out mon, out channel, out sError ))
							{
								MessageBox.Show(this,
									ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, sError), 
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								// A connection failure is the only folder-setup error that stops
								// the step. Failures to assign rights further down are reported
								// but still return true.
								return false;
							}
						}
						else
							mon	= new Remoting.Monitoring();
	
						// Reserves the next primary key for PP4_AGENTS. GetNextStep later reads it
						// back as NEW_AGENTID for the new row.
						int nAgentID	=	DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_AGENTS", "AGENT_ID");
						ItemDataList.UpdateItem("NEW_AGENTID", nAgentID);						
	
						// For example, ID 7 gives "PPE_7_" followed by the 32 hex digits of a new
						// GUID, because the dashes are removed.
						string sGUID =	"PPE_" + nAgentID.ToString() + "_" +
							Guid.NewGuid().ToString().Replace("-", ""); 
						ItemDataList.UpdateItem("GUID", sGUID);						
	
						//Retrieve Service account
						string sComPlusDomainAcc = QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPStringEx(Folder.Component.Computer, "ComPlusDomainAcc" );
						LogUtils.LogToFile("Agent: Got service account:" + sComPlusDomainAcc);
	
						
						//Get credentials
						string sUser	=	ItemDataList.GetItemValueStr("CRED_DOMAIN", "") + "\\" + ItemDataList.GetItemValueStr("CRED_USER", "");
						string sPwd		=	ItemDataList.GetItemValueStr("CRED_PASSWORD", "");
	
						//Assign Virtual Folder Rights
						if(ItemDataList.GetItemValueInt("AGENT_TYPE", (int)(AGENT_TYPE.MBX_TKTOURS)) ==  (int)(AGENT_TYPE.WEBDAV))
						{
							// A WebDAV path goes through MakeWebDavAdminPath first. The EXFOLDER
							// branch below passes PATH through unchanged.
							string	sPath	=	MiscUtils.MakeWebDavAdminPath(ItemDataList.GetItemValueStr("PATH", ""));

							LogUtils.LogToFile("Agent: Assigning service account rights to folder:" + sPath);

							if(!mon.AssignPublicFolderRights(sPath, sComPlusDomainAcc , sUser	, sPwd, out sError))
							{
								LogUtils.LogToFile(PP_LogTypeEnum.LOG_ERROR, "Agent: Failed to assign rights. Error:" + sError);
								MessageBox.Show(this,
									ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_ERR_FAILEDTOASSIGNFOLDERRIGHTS", sComPlusDomainAcc, System.Web.HttpUtility.UrlDecode(ItemDataList.GetItemValueStr("PATH", "")), sError),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
							}
						}
						else if(ItemDataList.GetItemValueInt("AGENT_TYPE", (int)(AGENT_TYPE.MBX_TKTOURS)) ==  (int)(AGENT_TYPE.EXFOLDER))
						{
							string	sPath	=	ItemDataList.GetItemValueStr("PATH", "");

							LogUtils.LogToFile("Agent: Assigning service account rights to folder:" + sPath);

							if(!mon.AssignPublicFolderRights(sPath, sComPlusDomainAcc , sUser	, sPwd, out sError))
							{
								LogUtils.LogToFile(PP_LogTypeEnum.LOG_ERROR, "Agent: Failed to assign rights. Error:" + sError);
								MessageBox.Show(this,
									ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP3_ERR_FAILEDTOASSIGNFOLDERRIGHTS", sComPlusDomainAcc, System.Web.HttpUtility.UrlDecode(ItemDataList.GetItemValueStr("PATH", "")), sError),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
							}
						}
						
						// Only the remote path creates a channel, so only that path has one to
						// close here.
						if(channel != null)
							RemotingUtils.CloseMonitoringObject(channel, out sError);
					}

				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
				return false;
			}

			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep2();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}		
			return null;
		}


		/// <summary>
		/// Writes the new agent as a single appended row and returns null, so the wizard has no
		/// page after this one.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{		
				// 1. Open the agents table
				CodeBase.Data4	d4Agents	= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_AGENTS");
				// If opening the table set an error code, the data error dialog is shown and
				// nothing is written.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(Folder.Component.Computer.Codebase);
					f.ShowDialog();		
					f.Dispose();
					return null;
				}
				CodeBase.Field4	f4AgentId			= new CodeBase.Field4(d4Agents, "AGENT_ID");
				CodeBase.Field4 f4Name				= new CodeBase.Field4(d4Agents, "NAME");
				CodeBase.Field4 f4Desc				= new CodeBase.Field4(d4Agents, "DESC");

				CodeBase.Field4 f4Type				= new CodeBase.Field4(d4Agents, "TYPE");
				CodeBase.Field4 f4Enable			= new CodeBase.Field4(d4Agents, "ENABLE");
				CodeBase.Field4 f4Guid			= new CodeBase.Field4(d4Agents, "GUID");
				CodeBase.Field4 f4Path				= new CodeBase.Field4(d4Agents, "PATH");
				CodeBase.Field4 f4DisplayPath		= new CodeBase.Field4(d4Agents, "DISP_PATH");
				CodeBase.Field4 f4AddSender			= new CodeBase.Field4(d4Agents, "ADD_SENDER");
				CodeBase.Field4 f4SenderId			= new CodeBase.Field4(d4Agents, "SENDER_ID");
				CodeBase.Field4 f4AddRecip			= new CodeBase.Field4(d4Agents, "ADD_RECIP");
				CodeBase.Field4 f4RecipId			= new CodeBase.Field4(d4Agents, "RECIP_ID");
				CodeBase.Field4 f4Bayesian			= new CodeBase.Field4(d4Agents, "BAYESIAN");
				CodeBase.Field4 f4AutoDel			= new CodeBase.Field4(d4Agents, "AUTO_DEL");

				CodeBase.Field4 f4Archive			= new CodeBase.Field4(d4Agents, "ARCHIVE");
				CodeBase.Field4 f4ArchiveId			= new CodeBase.Field4(d4Agents, "ARCHIVE_ID");

				CodeBase.Field4 f4FolderId			= new CodeBase.Field4(d4Agents, "FOLDER_ID");
				CodeBase.Field4 f4C_Date			= new CodeBase.Field4(d4Agents, "C_DATE");
				CodeBase.Field4 f4C_User			= new CodeBase.Field4(d4Agents, "C_USER");
				CodeBase.Field4 f4LM_Date			= new CodeBase.Field4(d4Agents, "LM_DATE");
				CodeBase.Field4 f4LM_User			= new CodeBase.Field4(d4Agents, "LM_USER");


				// NEW_AGENTID defaults to 0 if ValidateData did not reserve an ID earlier.
				int nID		= ItemDataList.GetItemValueInt("NEW_AGENTID", 0);
				// The table is locked for the whole append and unlocked before it is closed.
				d4Agents.lockAll();
				d4Agents.appendStart();
				// Blanking the record first means any field not assigned below keeps its empty
				// value.
				d4Agents.blank();
				f4AgentId.assignInt(nID);
				f4Name.assignUnicode(txtAgentName.Text);
				f4Desc.assignUnicode(txtAgentDesc.Text);

				// In this method a missing AGENT_TYPE defaults to EXFOLDER, unlike the MBX_TKTOURS
				// default used in ValidateData.
				f4Type.assignInt(ItemDataList.GetItemValueInt("AGENT_TYPE", (int)AGENT_TYPE.EXFOLDER));
				f4Enable.assignInt(1);

				//Code Credentials
				string sCred	=	ItemDataList.GetItemValueStr("CRED_DOMAIN", "") + "\\" +
					ItemDataList.GetItemValueStr("CRED_USER", "") + "|" +
					ItemDataList.GetItemValueStr("CRED_PASSWORD", "") ;

				string sEncC	= Utils.Security.EncryptString(sCred);

				f4Guid.assign("$" + sEncC + "\0");
				f4Path.assign(ItemDataList.GetItemValueStr("PATH", "") + "\0");
				f4DisplayPath.assign(ItemDataList.GetItemValueStr("DISPLAY_PATH", "") + "\0");
				f4AddSender.assignInt(ItemDataList.GetItemValueBool("ADD_FROM", false)?1:0);
				// The sender ID is stored only when ADD_FROM is set. Otherwise it is 0. The
				// recipient fields below follow the same rule with ADD_TO and TO_ID.
				f4SenderId.assignInt(ItemDataList.GetItemValueBool("ADD_FROM", false)?ItemDataList.GetItemValueInt("FROM_ID", 0):0);
				f4AddRecip.assignInt(ItemDataList.GetItemValueBool("ADD_TO", false)?1:0);
				f4RecipId.assignInt(ItemDataList.GetItemValueBool("ADD_TO", false)?ItemDataList.GetItemValueInt("TO_ID", 0):0);
				// Stores BAYESIAN_DB plus one when Bayesian is enabled. For example, database 0 is
				// stored as 1, so a stored 0 always means disabled.
				f4Bayesian.assignInt(ItemDataList.GetItemValueBool("ADD_BAYESIAN", false)?(ItemDataList.GetItemValueInt("BAYESIAN_DB", 0) + 1):0);
				f4AutoDel.assignInt(ItemDataList.GetItemValueBool("AUTO_DEL", false)?1:0);

				f4FolderId.assignInt(Folder.FolderID);
				// The creation and last-modified stamps are 14-digit yyyyMMddHHmmss strings taken
				// from two separate DateTime.Now calls.
				f4C_Date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f4C_User.assignUnicode(Folder.Component.Computer.User.Username);
				f4LM_Date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f4LM_User.assignUnicode(Folder.Component.Computer.User.Username);

				d4Agents.append();
				d4Agents.unlock();
				d4Agents.close();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}		

			return null;
		}
		#endregion

		#endregion

		#region Designer
		/// <summary>
		/// All controls are docked to the top, so they stack in reverse order of being added. The
		/// name field is limited to 100 characters, and the description is a multiline box limited
		/// to 200.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.txtAgentDesc = new Xceed.Editors.WinTextBox();
			this.lblAgentDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtAgentName = new Xceed.Editors.WinTextBox();
			this.lblAgentName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAgentDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAgentName)).BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.txtAgentDesc);
			this.winPanel1.Controls.Add(this.lblAgentDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtAgentName);
			this.winPanel1.Controls.Add(this.lblAgentName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 120);
			this.winPanel1.TabIndex = 27;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// txtAgentDesc
			// 
			this.txtAgentDesc.Controls.Add(this.txtAgentDesc.TextBoxArea);
			this.txtAgentDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAgentDesc.DropDownButton = null;
			this.txtAgentDesc.Location = new System.Drawing.Point(0, 56);
			this.txtAgentDesc.Name = "txtAgentDesc";
			this.txtAgentDesc.Size = new System.Drawing.Size(492, 52);
			this.txtAgentDesc.TabIndex = 24;
			// 
			// txtAgentDesc.TextBoxArea
			// 
			this.txtAgentDesc.TextBoxArea.AcceptsReturn = true;
			this.txtAgentDesc.TextBoxArea.MaxLength = 200;
			this.txtAgentDesc.TextBoxArea.Multiline = true;
			this.txtAgentDesc.TextBoxArea.Name = "";
			this.txtAgentDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAgentDesc.TextBoxArea.SelectOnFocus = true;
			this.txtAgentDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblAgentDesc
			// 
			this.lblAgentDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAgentDesc.Location = new System.Drawing.Point(0, 40);
			this.lblAgentDesc.Name = "lblAgentDesc";
			this.lblAgentDesc.Size = new System.Drawing.Size(492, 16);
			this.lblAgentDesc.TabIndex = 23;
			this.lblAgentDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtAgentName
			// 
			this.txtAgentName.Controls.Add(this.txtAgentName.TextBoxArea);
			this.txtAgentName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAgentName.DropDownButton = null;
			this.txtAgentName.Location = new System.Drawing.Point(0, 16);
			this.txtAgentName.Name = "txtAgentName";
			this.txtAgentName.Size = new System.Drawing.Size(492, 20);
			this.txtAgentName.TabIndex = 20;
			// 
			// txtAgentName.TextBoxArea
			// 
			this.txtAgentName.TextBoxArea.MaxLength = 100;
			this.txtAgentName.TextBoxArea.Name = "";
			this.txtAgentName.TextBoxArea.SelectOnFocus = true;
			this.txtAgentName.TextBoxArea.TabIndex = 0;
			// 
			// lblAgentName
			// 
			this.lblAgentName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAgentName.Location = new System.Drawing.Point(0, 0);
			this.lblAgentName.Name = "lblAgentName";
			this.lblAgentName.Size = new System.Drawing.Size(492, 16);
			this.lblAgentName.TabIndex = 19;
			this.lblAgentName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 156);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 28;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep3
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(492, 204);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAgentDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAgentName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
