/*
 * Implements the first of four steps of a folder wizard, where the user sets the path of a
 * monitored folder; it also loads and saves the whole folder record that the other steps edit.
 * Values pass between steps through the ItemDataList collection: LoadPropertyData copies one row
 * of the PP4_MONITOR_FOLDERS table into named items, Init puts the PATH item into the text box,
 * and ValidateData writes the edited path back. ValidateData checks the path on the local file
 * system when Folder.Component.Computer.IsLocal is true, and otherwise through a remoting monitor
 * object reached by IP and port. In both cases it offers to create a missing folder.
 * SavePropertyData writes the items back into the same row, zeroing dependent columns whose
 * enabling flags are off, and most errors are shown in an frmException dialog instead of being
 * thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

// PolicyPatrol Enterprise Framework
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using System.Runtime.Remoting.Channels;
using System.IO;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Folders Wizard - Step1 (General Index)
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
		/// <summary>
		/// Edit box for the folder path; InitializeComponent docks btnPath inside it, so the browse
		/// button sits at its right edge.
		/// </summary>
		private WinTextBox txtPath;
		/// <summary>
		/// Browse button; Init shows it only for local administration, because the folder dialog
		/// lists this machine's file system.
		/// </summary>
		private WinButton btnPath;
		/// <summary>
		/// Hidden picture box that serves only as the image source for WizardImage and
		/// PropertiesImage in Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblPath;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep1()
		{
			// Any failure while building the control or loading its texts is shown in a dialog and
			// not thrown, so the control can still be created with only part of its setup applied.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Update Font
				ResourceUtils.UpdateFont( this );

				// Restore the last saved size of the control
				LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );

				// Resources
				this.lblPath.Text = ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_LBLPATH" );
				this.btnPath.Text = ResourceUtils.GetString( "BTN_BROWSE" );
			}
			catch( Exception ex )
			{
				frmException dlgEx = new frmException( ex );
				dlgEx.ShowDialog();
			}
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// An exception during disposal is shown in a dialog instead of escaping the Dispose
			// call.
			try
			{
				// The size is saved only on an explicit Dispose, while the control still has its
				// layout, and before base.Dispose releases it.
				if( disposing )
				{
					// Save the current size of the control
					LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );

					if( components != null )
					{
						components.Dispose();
					}
				}

				// The base class is disposed for both values of disposing; only the size saving
				// and component cleanup depend on it.
				base.Dispose( disposing );
			}
			catch( Exception ex )
			{
				frmException dlgEx = new frmException( ex, Folder.Component );
				dlgEx.ShowDialog();
			}
		}

		/// <summary>
		/// Init
		/// </summary>
		public override void Init( out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext )
		{
			// This is step 1 of 4, so Back is disabled and Next is enabled; the two titles come
			// from resources and the information text is left empty.
			StepIndex = 1;
			StepCount = 4;
			Title = ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_TITLE" );
			TitleDesc = ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_TITLEDESC" );
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// Reads the PATH item, with "" when it is absent; after LoadPropertyData has run,
				// this is the stored path of the folder.
				this.txtPath.Text = ItemDataList.GetItemValueStr( "PATH", "" );
				// For remote administration the path is typed by hand, because browsing would show
				// the wrong machine's folders.
				this.btnPath.Visible = Folder.Component.Computer.IsLocal;
			}
			catch( Exception ex )
			{
				frmException dlgEx = new frmException( ex, Folder.Component );
				dlgEx.ShowDialog();
			}
		}//Init

		/// <summary>
		/// ValidateData
		/// </summary>
		public override bool ValidateData( bool ShowMessages )
		{			
			// Returns false to keep the wizard on this step. It returns false only for an empty
			// path, a Cancel answer, or a failed local create; other outcomes reach the final
			// return true.
			try
			{
				// One trailing backslash is stripped, so "C:\Mail\" becomes "C:\Mail". The trimmed
				// text is written back to both the box and the PATH item before the empty check,
				// so an empty path is also stored.
				if( this.txtPath.Text.EndsWith( "\\" ) )
				{
					this.txtPath.Text = this.txtPath.Text.Substring( 0, this.txtPath.Text.Length - 1 );
				}

				// Update collection
				ItemDataList.UpdateItem( "PATH", this.txtPath.Text );

				// If path is empty
				if( this.txtPath.Text.Length == 0 )
				{
					// Show message?
					if( ShowMessages )
					{
						MessageBox.Show( this.FindForm(),
										 ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_VALIDATION_NOPATHSPECIFIED" ),
										 ResourceUtils.GetString( "MSGBOX_INFORMATION_CAPTION" ),
										 MessageBoxButtons.OK,
										 MessageBoxIcon.Information );
					}

					// An empty path blocks the step whether or not messages are shown.
					return false;
				}

				// Is local administration?
				if( Folder.Component.Computer.IsLocal )
				{
					// Check path
					try
					{
						// Folder does not exist?
						if( !Directory.Exists( this.txtPath.Text ) )
						{
							// Show message?
							if( ShowMessages )
							{
								// Yes creates the folder, No accepts the missing path and lets
								// validation pass, and Cancel keeps the user on the step. When
								// ShowMessages is false, a missing folder is accepted silently.
								DialogResult dlgResult = MessageBox.Show( this.FindForm(),
																		  ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_VALIDATION_PATHDOESNOTEXIST" ),
																		  ResourceUtils.GetString( "MSGBOX_CONFIRM_CAPTION" ),
																		  MessageBoxButtons.YesNoCancel,
																		  MessageBoxIcon.Question );
									
								switch( dlgResult )
								{
									case DialogResult.Yes:
										// If CreateDirectory throws, control goes to the catch
										// below, which reports the error and blocks the step.
										Directory.CreateDirectory( this.txtPath.Text );
										break;

									case DialogResult.Cancel:
										return false;
								}
							}
						}
					}
					catch( Exception ex )
					{
						// Show message?
						if( ShowMessages )
						{
							// Reports the failure to create the folder, passing the exception
							// message to GetString along with the resource key.
							MessageBox.Show( this.FindForm(),
											 ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_ERR_FAILEDTOCREATEPATH", ex.Message ),
											 ResourceUtils.GetString( "MSGBOX_INFORMATION_CAPTION" ),
											 MessageBoxButtons.OK,
											 MessageBoxIcon.Information );
						}

						// A local create failure returns false even when no message is shown.
						return false;
					}
				}
				// Is remote administration
				else
				{
					// A remote path has to be checked on the monitored machine, not with Directory
					// on this one. The object and channel start as null so the finally block can
					// tell whether a channel was opened.
					QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring remoteMonitorObject = null;
					IChannel remoteMonitorChannel = null;
					string remoteErrorMsg = "";

					// If GetRemoteMonitorObject returns false, no existence check is made and the
					// method falls through to return true. The finally block closes any channel
					// that was opened, on every exit.
					try
					{
					// Is connected?
					if( RemotingUtils.GetRemoteMonitorObject( Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out remoteMonitorObject, out remoteMonitorChannel, out remoteErrorMsg ) )
					{
						// Folder does not exist?
						if( !remoteMonitorObject.FolderExists( this.txtPath.Text ) )
						{
							// Show message?
							if( ShowMessages )
							{
								// Same choice as in the local case: Yes creates, No accepts, and
								// Cancel returns false.
								DialogResult dlgResult = MessageBox.Show( this.FindForm(),
																		  ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_VALIDATION_PATHDOESNOTEXIST" ),
																		  ResourceUtils.GetString( "MSGBOX_CONFIRM_CAPTION" ),
																		  MessageBoxButtons.YesNoCancel,
																		  MessageBoxIcon.Question );
															   			
								switch( dlgResult )
								{
									case DialogResult.Yes:
										// A failed remote create is only reported with
										// remoteErrorMsg; the case then breaks, and validation
										// goes on to return true.
										if( !remoteMonitorObject.CreateFolder( this.txtPath.Text, out remoteErrorMsg ) )
										{
											// Show message?
											if( ShowMessages )
											{
												MessageBox.Show( this.FindForm(),
																 ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_ERR_FAILEDTOCREATEPATH", remoteErrorMsg ),
																 ResourceUtils.GetString( "MSGBOX_INFORMATION_CAPTION" ),
																 MessageBoxButtons.OK,
																 MessageBoxIcon.Information );
											}
										}
										break;

									case DialogResult.Cancel:
										return false;
								}
							}
						}
					}
					}
					finally
					{
						// Close channel, also after Cancel, a failed connection or an error
						if( remoteMonitorChannel != null )
						{
							// The close call reuses remoteErrorMsg as its out parameter, which
							// overwrites any earlier message.
							RemotingUtils.CloseMonitoringObject( remoteMonitorChannel, out remoteErrorMsg );
						}
					}
				}
			}
			catch( Exception ex )
			{
				frmException dlgEx = new frmException( ex, Folder.Component );
				dlgEx.ShowDialog();
			}
				
			// Reached when the path is non-empty and the folder exists, was created, was accepted
			// with No, or could not be checked remotely.
			return true;
		}//ValidateData

		/// <summary>
		/// GetNextStep
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Step 2 always follows step 1. If its constructor throws, the error is shown and
				// null is returned.
				return new ucStep2();
			}
			catch( Exception ex )
			{
				frmException dlgEx = new frmException( ex, Folder.Component );
				dlgEx.ShowDialog();
			}
				
			return null;
		}//GetNextStep

		/// <summary>
		/// LoadPropertyData
		/// </summary>
		public override bool LoadPropertyData( string ItemIdentifier )
		{
			// Opens PP4_MONITOR_FOLDERS through the computer's shared Codebase object. A failed
			// open shows up in its errorCode, not as an exception, so that code is checked right
			// after construction.
			try
			{
				// Open table for reading
				CodeBase.Data4 data4 = new CodeBase.Data4( Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS" );
 							
				// Open failed?
				if( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					// Show message box
					frmDataError dlgDataError = new frmDataError( Folder.Component.Computer.Codebase );
					// The data error dialog is modal and is disposed as soon as it closes.
					dlgDataError.ShowDialog();
					dlgDataError.Dispose();

					return false;
				}
				
				// Add fields
				CodeBase.Field4 fldName		= new CodeBase.Field4( data4, "NAME" );
				CodeBase.Field4 fldDesc		= new CodeBase.Field4( data4, "DESC" );
				CodeBase.Field4 fldPath		= new CodeBase.Field4( data4, "PATH" );
				CodeBase.Field4 fldAutoClean= new CodeBase.Field4( data4, "AUTOCLEAN" );
				CodeBase.Field4 fldAutoSpan = new CodeBase.Field4( data4, "AUTO_SPAN" );
				CodeBase.Field4 fldAction	= new CodeBase.Field4( data4, "ACTION" );
				CodeBase.Field4 fldMoveToId = new CodeBase.Field4( data4, "MOVETO_ID" );	
				CodeBase.Field4 fldNotFrom	= new CodeBase.Field4( data4, "NOT_FROM" );	
				CodeBase.Field4 fldNotSnd	= new CodeBase.Field4( data4, "NOT_SND" );	
				CodeBase.Field4 fldSndId	= new CodeBase.Field4( data4, "SND_ID" );	
				CodeBase.Field4 fldNotSnm	= new CodeBase.Field4( data4, "NOT_SNM" );	
				CodeBase.Field4 fldSnmId	= new CodeBase.Field4( data4, "SNM_ID" );	
				CodeBase.Field4 fldNotAdm	= new CodeBase.Field4( data4, "NOT_ADM" );	
				CodeBase.Field4 fldAdmId	= new CodeBase.Field4( data4, "ADM_ID" );	
				CodeBase.Field4 fldNotOth	= new CodeBase.Field4( data4, "NOT_OTH" );	
				CodeBase.Field4 fldOthId	= new CodeBase.Field4( data4, "OTH_ID" );	
				CodeBase.Field4 fldOthEmail = new CodeBase.Field4( data4, "OTH_EMAIL" );	
				CodeBase.Field4 fldNotRcp	= new CodeBase.Field4( data4, "NOT_RCP" );	
				CodeBase.Field4 fldRcpId	= new CodeBase.Field4( data4, "RCP_ID" );	
				CodeBase.Field4 fldNotRcm	= new CodeBase.Field4( data4, "NOT_RCM" );	
				CodeBase.Field4 fldRcmId	= new CodeBase.Field4( data4, "RCM_ID" );	
				CodeBase.Field4 fldDelivConf= new CodeBase.Field4( data4, "DELIV_CONF" );	
				CodeBase.Field4 fldDelivMsg = new CodeBase.Field4( data4, "DELIV_MSG" );	
				CodeBase.Field4 fldMoveConf = new CodeBase.Field4( data4, "MOVE_CONF" );
				CodeBase.Field4 fldMoveMsg  = new CodeBase.Field4( data4, "MOVE_MSG" );	
				CodeBase.Field4 fldDelConf  = new CodeBase.Field4( data4, "DEL_CONF" );	
				CodeBase.Field4 fldDelMsg   = new CodeBase.Field4( data4, "DEL_MSG" );	
				CodeBase.Field4 fldCDate    = new CodeBase.Field4( data4, "C_DATE" );	
				CodeBase.Field4 fldCUser    = new CodeBase.Field4( data4, "C_USER" );	
				CodeBase.Field4 fldLMDate	= new CodeBase.Field4( data4, "LM_DATE" );	
				// Each Field4 binds one column by name. After seek positions data4 on a record,
				// str() and getInt() read that record's values.
				CodeBase.Field4 fldLMUser	= new CodeBase.Field4( data4, "LM_USER" );	

				// Select "PK" Tag
				data4.select( "TAG_PK" );

				// Search for record
				if( data4.seek( Folder.FolderID ) == 0 )
				{
					// Update collection
					ItemDataList.UpdateItem( "PATH", fldPath.str() );
					// A stored AUTOCLEAN of 1 becomes USE_ACTION true, and any other value becomes
					// false. The same "== 1" rule turns every flag column into a bool below.
					ItemDataList.UpdateItem( "USE_ACTION", (fldAutoClean.getInt() == 1) );
					// Action and notification items are loaded only when auto-clean is on;
					// otherwise those items keep whatever ItemDataList already held.
					if( fldAutoClean.getInt() == 1 )
					{
						ItemDataList.UpdateItem( "ACTION", fldAction.getInt() );
						// AUTO_SPAN packs INTERVAL as its first character and DELAY as the rest,
						// so "312" gives INTERVAL "3" and DELAY "12". The length check avoids
						// Substring failing on an empty value.
						if( fldAutoSpan.str().Length > 0 )
						{
							ItemDataList.UpdateItem( "INTERVAL", fldAutoSpan.str().Substring( 0, 1 ) );
							ItemDataList.UpdateItem( "DELAY", fldAutoSpan.str().Substring( 1 ) );
						}
						// MOVETO_ID is loaded into the FOLDER_ID item, and SavePropertyData reads
						// it back from there.
						ItemDataList.UpdateItem( "FOLDER_ID", fldMoveToId.getInt() );
						ItemDataList.UpdateItem( "NOT_FROM", fldNotFrom.str() );
						ItemDataList.UpdateItem( "NOT_SENDER", (fldNotSnd.getInt() == 1) );
						ItemDataList.UpdateItem( "SENDER_ID", fldSndId.getInt() );
						ItemDataList.UpdateItem( "NOT_SENDERMANAGER", (fldNotSnm.getInt() == 1) );
						ItemDataList.UpdateItem( "SENDERMANAGER_ID", fldSnmId.getInt() );
						ItemDataList.UpdateItem( "NOT_ADMIN", (fldNotAdm.getInt() == 1) );
						ItemDataList.UpdateItem( "ADMIN_ID", fldAdmId.getInt() );
						ItemDataList.UpdateItem( "NOT_RECIPIENT", (fldNotRcp.getInt() == 1) );
						ItemDataList.UpdateItem( "RECIPIENT_ID", fldRcpId.getInt() );
						ItemDataList.UpdateItem( "NOT_RECIPIENTMANAGER", (fldNotRcm.getInt() == 1) );
						ItemDataList.UpdateItem( "RECIPIENTMANAGER_ID", fldRcmId.getInt() );
						ItemDataList.UpdateItem( "NOT_OTHER", (fldNotOth.getInt() == 1) );
						ItemDataList.UpdateItem( "OTHER_ID", fldOthId.getInt() );
						ItemDataList.UpdateItem( "OTHER_ADDRESS", fldOthEmail.str() );
					}

					// PKID comes from Folder.FolderID, the key used for the seek, not from a
					// column.
					ItemDataList.UpdateItem( "PKID", Folder.FolderID );
					
					ItemDataList.UpdateItem( "NAME", fldName.str() );
					ItemDataList.UpdateItem( "DESC", fldDesc.str() );
					ItemDataList.UpdateItem( "C_DATE", fldCDate.str() );
					ItemDataList.UpdateItem( "C_USER", fldCUser.str() );
					ItemDataList.UpdateItem( "LM_DATE", fldLMDate.str() );
					ItemDataList.UpdateItem( "LM_USER", fldLMUser.str() );

					// Each confirmation message is loaded only when its flag column is 1, which
					// matches Save, where a message is cleared once its flag is off.
					ItemDataList.UpdateItem( "DELIVER_CONFIRM", (fldDelivConf.getInt() == 1) );
					if( fldDelivConf.getInt() == 1 )
					{
						ItemDataList.UpdateItem( "DELIVER_MESSAGE", fldDelivMsg.str() );
					}
					ItemDataList.UpdateItem( "MOVE_CONFIRM", (fldMoveConf.getInt() == 1) );
					if( fldMoveConf.getInt() == 1 )
					{
						ItemDataList.UpdateItem( "MOVE_MESSAGE", fldMoveMsg.str() );
					}
					ItemDataList.UpdateItem( "DELETE_CONFIRM", (fldDelConf.getInt() == 1) );
					if( fldDelConf.getInt() == 1 )
					{
						ItemDataList.UpdateItem( "DELETE_MESSAGE", fldDelMsg.str() );
					}
				}
				else
				{
					// A non-zero seek result means no row matched FolderID under TAG_PK, so the
					// load reports a read error and fails.
					MessageBox.Show( this.FindForm(),
									 ResourceUtils.GetString( "ALLFORMS_ERR_DB_READING", "Failed to read folder entry" ),
									 ResourceUtils.GetString( "MSGBOX_ERROR_CAPTION" ),
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Error );
					return false;
				}
				
				// Close table
				data4.close();
			}
			catch( Exception ex )
			{
				frmException dlgEx = new frmException( ex, Folder.Component );
				dlgEx.ShowDialog();
			}
			
			return true;
		}//LoadPropertyData

		/// <summary>
		/// SavePropertyData
		/// </summary>
		public override bool SavePropertyData()
		{
			// Name and description are passed to Folder before the table is opened, so that update
			// happens even if the open or the seek fails below.
			try
			{
				// Update name and description
				Folder.UpdateFolderNameAndDescription( ItemDataList.GetItemValueStr( "NAME", "" ),
													   ItemDataList.GetItemValueStr( "DESC", "" ) );

				// Open table for writing
				CodeBase.Data4 data4 = new CodeBase.Data4( Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS" );
 							
				// Open failed?
				if( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					// Show message box
					frmDataError dlgDataError = new frmDataError( Folder.Component.Computer.Codebase );
					// Same open-failure handling as in LoadPropertyData: a modal data error
					// dialog, then false.
					dlgDataError.ShowDialog();
					dlgDataError.Dispose();

					return false;
				}
				
				// Add fields
				CodeBase.Field4 fldName		= new CodeBase.Field4( data4, "NAME" );
				CodeBase.Field4 fldDesc		= new CodeBase.Field4( data4, "DESC" );
				CodeBase.Field4 fldPath		= new CodeBase.Field4( data4, "PATH" );
				CodeBase.Field4 fldAutoClean= new CodeBase.Field4( data4, "AUTOCLEAN" );
				CodeBase.Field4 fldAutoSpan = new CodeBase.Field4( data4, "AUTO_SPAN" );
				CodeBase.Field4 fldAction	= new CodeBase.Field4( data4, "ACTION" );
				CodeBase.Field4 fldMoveToId = new CodeBase.Field4( data4, "MOVETO_ID" );	
				CodeBase.Field4 fldNotFrom	= new CodeBase.Field4( data4, "NOT_FROM" );	
				CodeBase.Field4 fldNotSnd	= new CodeBase.Field4( data4, "NOT_SND" );	
				CodeBase.Field4 fldSndId	= new CodeBase.Field4( data4, "SND_ID" );	
				CodeBase.Field4 fldNotSnm	= new CodeBase.Field4( data4, "NOT_SNM" );	
				CodeBase.Field4 fldSnmId	= new CodeBase.Field4( data4, "SNM_ID" );	
				CodeBase.Field4 fldNotAdm	= new CodeBase.Field4( data4, "NOT_ADM" );	
				CodeBase.Field4 fldAdmId	= new CodeBase.Field4( data4, "ADM_ID" );	
				CodeBase.Field4 fldNotOth	= new CodeBase.Field4( data4, "NOT_OTH" );	
				CodeBase.Field4 fldOthId	= new CodeBase.Field4( data4, "OTH_ID" );	
				CodeBase.Field4 fldOthEmail = new CodeBase.Field4( data4, "OTH_EMAIL" );	
				CodeBase.Field4 fldNotRcp	= new CodeBase.Field4( data4, "NOT_RCP" );	
				CodeBase.Field4 fldRcpId	= new CodeBase.Field4( data4, "RCP_ID" );	
				CodeBase.Field4 fldNotRcm	= new CodeBase.Field4( data4, "NOT_RCM" );	
				CodeBase.Field4 fldRcmId	= new CodeBase.Field4( data4, "RCM_ID" );	
				CodeBase.Field4 fldDelivConf= new CodeBase.Field4( data4, "DELIV_CONF" );	
				CodeBase.Field4 fldDelivMsg = new CodeBase.Field4( data4, "DELIV_MSG" );	
				CodeBase.Field4 fldMoveConf = new CodeBase.Field4( data4, "MOVE_CONF" );
				CodeBase.Field4 fldMoveMsg  = new CodeBase.Field4( data4, "MOVE_MSG" );	
				CodeBase.Field4 fldDelConf  = new CodeBase.Field4( data4, "DEL_CONF" );	
				CodeBase.Field4 fldDelMsg   = new CodeBase.Field4( data4, "DEL_MSG" );	
				CodeBase.Field4 fldCDate    = new CodeBase.Field4( data4, "C_DATE" );	
				CodeBase.Field4 fldCUser    = new CodeBase.Field4( data4, "C_USER" );	
				CodeBase.Field4 fldLMDate	= new CodeBase.Field4( data4, "LM_DATE" );	
				CodeBase.Field4 fldLMUser	= new CodeBase.Field4( data4, "LM_USER" );	

				// Select "PK" Tag
				data4.select( "TAG_PK" );

				// Search for record
				if( data4.seek( Folder.FolderID )  == 0 )
				{
					// Lock file
					data4.lockAll();

					// Parse settings
					bool useActions  = ItemDataList.GetItemValueBool( "USE_ACTION", false );
					// NOT_ENABLE gates every notification column; each one is written only when
					// both USE_ACTION and NOT_ENABLE are true.
					bool notifyWhen = ItemDataList.GetItemValueBool( "NOT_ENABLE", false );

					// Insert/Update values
					fldPath.assign( ItemDataList.GetItemValueStr( "PATH", "" ) + '\0' );
					// Stored as 1 or 0, which LoadPropertyData turns back into a bool by testing
					// for 1.
					fldAutoClean.assignInt( useActions ? 1 : 0 );
					fldAction.assignInt( useActions ? ItemDataList.GetItemValueInt( "ACTION", 0 ) : 0 );
					// INTERVAL and DELAY are concatenated, so "3" and "12" give "312", and the
					// defaults give "00". LoadPropertyData splits this after the first character,
					// which expects an INTERVAL one character long.
					fldAutoSpan.assign( ItemDataList.GetItemValueStr( "INTERVAL", "0" ) + ItemDataList.GetItemValueStr( "DELAY", "0" ) + '\0' );
					// MOVETO_ID keeps FOLDER_ID only when actions are on and ACTION is 0; for
					// example, ACTION 1 stores 0.
					fldMoveToId.assignInt( (useActions && (ItemDataList.GetItemValueInt( "ACTION", 0 ) == 0)) ? ItemDataList.GetItemValueInt("FOLDER_ID", 0 ) : 0 );
					fldNotFrom.assign( ((useActions && notifyWhen) ? ItemDataList.GetItemValueStr( "NOT_FROM", "" ) : "") + '\0' );
					// Each flag/ID pair follows one rule: the flag is 1 only when actions,
					// notifications and that recipient's item are all true, and the ID is kept
					// only under the same condition. For example, USE_ACTION true, NOT_ENABLE
					// false, NOT_SENDER true and SENDER_ID 7 store NOT_SND 0 and SND_ID 0.
					fldNotSnd.assignInt( (useActions && notifyWhen) ? (ItemDataList.GetItemValueBool( "NOT_SENDER", false ) ? 1 : 0) : 0 );
					fldSndId.assignInt( (useActions && notifyWhen && ItemDataList.GetItemValueBool( "NOT_SENDER", false )) ? ItemDataList.GetItemValueInt( "SENDER_ID", 0 ) : 0 );
					fldNotSnm.assignInt( (useActions && notifyWhen) ? (ItemDataList.GetItemValueBool( "NOT_SENDERMANAGER", false ) ? 1 : 0) : 0 );
					fldSnmId.assignInt( (useActions && notifyWhen && ItemDataList.GetItemValueBool( "NOT_SENDERMANAGER", false )) ? ItemDataList.GetItemValueInt( "SENDERMANAGER_ID", 0 ) : 0 );
					fldNotAdm.assignInt( (useActions && notifyWhen) ? (ItemDataList.GetItemValueBool( "NOT_ADMIN", false ) ? 1 : 0) : 0 );
					fldAdmId.assignInt( (useActions && notifyWhen && ItemDataList.GetItemValueBool( "NOT_ADMIN", false )) ? ItemDataList.GetItemValueInt( "ADMIN_ID", 0 ) : 0 );
					fldNotOth.assignInt( (useActions && notifyWhen) ? (ItemDataList.GetItemValueBool( "NOT_OTHER", false ) ? 1 : 0) : 0 );
					fldOthId.assignInt( (useActions && notifyWhen && ItemDataList.GetItemValueBool( "NOT_OTHER", false )) ? ItemDataList.GetItemValueInt( "OTHER_ID", 0 ) : 0 );
					// The other address is kept only under the same condition as OTH_ID, and is
					// otherwise stored as an empty string.
					fldOthEmail.assign( ((useActions && notifyWhen && ItemDataList.GetItemValueBool( "NOT_OTHER", false )) ? ItemDataList.GetItemValueStr( "OTHER_ADDRESS", "" ) : "") + '\0' );
					fldNotRcp.assignInt( (useActions && notifyWhen) ? (ItemDataList.GetItemValueBool( "NOT_RECIPIENT", false ) ? 1 : 0) : 0 );
					fldRcpId.assignInt( (useActions && notifyWhen && ItemDataList.GetItemValueBool( "NOT_RECIPIENT", false )) ? ItemDataList.GetItemValueInt( "RECIPIENT_ID", 0 ) : 0 ); 
					fldNotRcm.assignInt( (useActions && notifyWhen) ? (ItemDataList.GetItemValueBool( "NOT_RECIPIENTMANAGER", false ) ? 1 : 0) : 0 );
					fldRcmId.assignInt( (useActions && notifyWhen && ItemDataList.GetItemValueBool( "NOT_RECIPIENTMANAGER", false )) ? ItemDataList.GetItemValueInt( "RECIPIENTMANAGER_ID", 0 ) : 0 );
					// The confirmation flags do not depend on USE_ACTION, and each message is
					// cleared when its flag is off.
					fldDelivConf.assignInt( ItemDataList.GetItemValueBool( "DELIVER_CONFIRM", false ) ? 1 : 0 );
					fldDelivMsg.assignUnicode( ItemDataList.GetItemValueBool( "DELIVER_CONFIRM", false ) ? ItemDataList.GetItemValueStr( "DELIVER_MESSAGE", "" ) : "" );
					fldMoveConf.assignInt( ItemDataList.GetItemValueBool( "MOVE_CONFIRM", false ) ? 1 : 0 );
					fldMoveMsg.assignUnicode( ItemDataList.GetItemValueBool( "MOVE_CONFIRM", false ) ? ItemDataList.GetItemValueStr( "MOVE_MESSAGE", "" ) : "" ); 
					fldDelConf.assignInt( ItemDataList.GetItemValueBool( "DELETE_CONFIRM", false ) ? 1 : 0 );
					fldDelMsg.assignUnicode( ItemDataList.GetItemValueBool( "DELETE_CONFIRM", false ) ? ItemDataList.GetItemValueStr( "DELETE_MESSAGE", "" ) : "" );
					// Name and description are written as Unicode with two trailing NUL
					// characters, where the plain assign calls above append one.
					fldName.assignUnicode( ItemDataList.GetItemValueStr( "NAME", "" ) + "\0\0" );
					fldDesc.assignUnicode( ItemDataList.GetItemValueStr( "DESC", "" ) + "\0\0" );

					// The last-modified stamp is local time as 14 digits in yyyyMMddHHmmss order,
					// together with the current administration user below.
					fldLMDate.assign( System.DateTime.Now.ToString("yyyyMMddHHmmss") + '\0' );
					fldLMUser.assignUnicode( Folder.Component.Computer.User.Username );

					// Unlock file
					data4.unlock();
				}
				else
				{
					// The seek found no row for FolderID, so nothing is written and the save
					// fails.
					MessageBox.Show( this.FindForm(),
									 ResourceUtils.GetString( "ALLFORMS_ERR_DB_WRITING", "Failed to write folder entry" ),
									 ResourceUtils.GetString( "MSGBOX_ERROR_CAPTION" ),
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Error );

					return false;
				}
				
				// Close table
				data4.close();
			}
			catch( Exception ex )
			{
				// Unlike LoadPropertyData, an exception here makes the save return false.
				frmException dlgEx = new frmException( ex, Folder.Component );
				dlgEx.ShowDialog();
				return false;
			}
					
			return true;
		}//SavePropertyData

		/// <summary>
		/// btnPath_Click
		/// </summary>
		private void btnPath_Click( object sender, System.EventArgs e )
		{
			// The chosen path goes into the box only on OK, and the dialog is disposed either way.
			// A selected path is not trimmed here; ValidateData strips any trailing backslash
			// later.
			FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
			dlgFolder.Description = ResourceUtils.GetString( "PP4_FOLDERS_WIZARD_STEP1_BROWSEFOLDER_DESC" );
			if( dlgFolder.ShowDialog(this) == DialogResult.OK )
			{
				this.txtPath.Text = dlgFolder.SelectedPath;
			}
			dlgFolder.Dispose();
		}//btnPath_Click

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.lblPath = new System.Windows.Forms.Label();
			this.txtPath = new WinTextBox();
			this.btnPath = new WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
			this.txtPath.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPath
			// 
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPath.Location = new System.Drawing.Point(0, 0);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(464, 16);
			this.lblPath.TabIndex = 10;
			this.lblPath.Text = "path:";
			// 
			// txtPath
			// 
			this.txtPath.Controls.Add(this.txtPath.TextBoxArea);
			this.txtPath.Controls.Add(this.btnPath);
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPath.DropDownButton = null;
			this.txtPath.Location = new System.Drawing.Point(0, 16);
			this.txtPath.Name = "txtPath";
			// 
			// txtPath.TextBoxArea
			// 
			this.txtPath.TextBoxArea.Name = "";
			this.txtPath.TextBoxArea.SelectOnFocus = true;
			this.txtPath.TextBoxArea.TabIndex = 0;
			this.txtPath.Size = new System.Drawing.Size(464, 20);
			this.txtPath.TabIndex = 11;
			((Xceed.UI.ThemedScrollableControl)(this.txtPath)).UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnPath
			// 
			this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPath.Location = new System.Drawing.Point(438, 0);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 18);
			this.btnPath.TabIndex = 1;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 140);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 12;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.lblPath);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(464, 224);
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
			this.txtPath.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}//ucStep1
}//QuariTo.PolicyPatrol.Email.Administration.Components
