/*
 * Provides the second and last page of a wizard that creates or edits a recipient entry in the
 * PP4_RECIPVER table, where the user picks either any domain or one named domain, plus a server.
 * Init copies values from the shared ItemDataList into the controls, and ValidateData writes the
 * controls back into ItemDataList before checking them. GetNextStep then appends a new row built
 * from ItemDataList. LoadPropertyData and SavePropertyData instead read and update an existing row
 * found through the TAG_PK index. Most failures are caught and shown in frmException, frmDataError
 * or a message box.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// Summary description for ucStep2_RECIP_EX55.
	/// </summary>
	public class ucStep2_RECIP_EX55 : BaseUCWizard
	{
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Label lblComputer;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioDomain;
		private Xceed.Editors.WinTextBox txtDomain;
		private Xceed.Editors.WinTextBox txtServer;
		private Xceed.Editors.WinButton btnServer;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.RadioButton radioAnyDomain;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, then applies the code-page font and the stored control sizes before
		/// replacing the designer captions with localized strings; a failure is shown in
		/// frmException instead of stopping construction.
		/// </summary>
		public ucStep2_RECIP_EX55()
		{
			try 
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// update the fonts by the current selected code page
				ResourceUtils.UpdateFont( this );

				// fix the layout
				LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(),	this );

				// init language
				radioAnyDomain.Text		= ResourceUtils.GetString( "PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_RADIOANYDOMAIN" );
				radioDomain.Text		= ResourceUtils.GetString( "PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_RADIODOMAIN" );
				lblComputer.Text		= ResourceUtils.GetString( "PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_LBLCOMPUTER" );
				btnServer.Text			= ResourceUtils.GetString( "BTN_BROWSE" );

			}
			catch (Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Pairs with the LoadControlSize call in the constructor and runs only for an
					// explicit dispose, before the container and the base class release the
					// controls.
					LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		#region Properties Handling
		/// <summary>
		/// Reports the page's header data through out parameters and then restores the controls
		/// from ItemDataList; the out values are assigned before the try block, so they are set
		/// even if restoring the controls fails.
		/// </summary>
		public override void Init( out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext )
		{
			// Index and count are both 2, so this page is reported as the final step.
			StepIndex	= 2;
			StepCount	= 2;
			Title		= ResourceUtils.GetString( "PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_TITLE" );
			TitleDesc	= ResourceUtils.GetString( "PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_TITLEDESC" );
			InformationText = "";
			// Both images come from picCaption, which the designer keeps hidden and uses only to
			// hold the image.
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack	= true;
			EnableNext	= true;

			// ANY_DOMAIN defaults to true, so an entry with no stored value opens with "any
			// domain" selected; checking radioDomain fires radioDomain_CheckedChanged, which
			// enables panelDomain.
			try 
			{
				// restore user values
				if (ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					// IF no domain is used OR if ANY_DOMAIN is true THEN select check box "any domain"
					radioAnyDomain.Checked = true;
				}
				else
				{
					// a domain is used, select "this domain" radio button, put name in textbox
					radioDomain.Checked = true;
					// txtDomain is filled only in this branch, so a stored DOMAIN is not shown
					// while "any domain" is selected.
					this.txtDomain.Text = ItemDataList.GetItemValueStr("DOMAIN", "" );
				}
				
				// restore AD server
				this.txtServer.Text		= ItemDataList.GetItemValueStr("DC_NAME", "" );
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Copies the control values into ItemDataList first, then checks them in order: a selected
		/// domain with empty text fails before the server is checked, and ShowMessages only decides
		/// whether the user is told why.
		/// </summary>
		public override bool ValidateData( bool ShowMessages)
		{
			try 
			{
				// set new values
				ItemDataList.UpdateItem("ANY_DOMAIN", radioAnyDomain.Checked);
				// DOMAIN is stored even when "any domain" is chosen; GetNextStep and
				// SavePropertyData ignore it in that case because they branch on ANY_DOMAIN.
				ItemDataList.UpdateItem("DOMAIN", this.txtDomain.Text);
				ItemDataList.UpdateItem("DC_NAME", this.txtServer.Text);

				// validate that domain name isn't empty if ANY_DOMAIN is false
				if ( (radioDomain.Checked) && (this.txtDomain.Text.Length == 0) )
				{
					if( ShowMessages )
						MessageBox.Show( this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_VALIDATION_NODOMAINSPECIFIED"), 
										ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Information );
					// Returns false with the values already written to ItemDataList above, so a
					// failed check does not undo them.
					return false;
				}

				// validate AD server and is not empty
				if ( this.txtServer.Text.Length == 0 )
				{
					// An empty server fails in either radio mode; for example, "any domain" with a
					// blank txtServer still returns false.
					if( ShowMessages )
						MessageBox.Show( this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_VALIDATION_NOSERVERSPECIFIED"), 
										ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Information );
					return false;
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Returns a fresh ucStep1_RECIP on each call, and null only if constructing it throws.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try 
			{
				return new ucStep1_RECIP();
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Acts as the finish action: it appends one new PP4_RECIPVER row from the values collected
		/// in ItemDataList and returns null on every path, since no step follows this one.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			CodeBase.Data4 _data;

			try 
			{
				// init data
				_data = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				// A non-zero errorCode on the shared Codebase after opening the table means the
				// open failed; the error form is shown and no row is written.
				if( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError ef = new frmDataError( Folder.Component.Computer.Codebase );
					ef.ShowDialog();
					ef.Dispose();
					return null;
				}
	
				// Each Field4 binds to a named column of _data, so assigning through it writes
				// into the record buffer of the row being appended.
				CodeBase.Field4 pRECIP_ID		= new CodeBase.Field4(_data, "RECIP_ID");
				CodeBase.Field4 pTYPE			= new CodeBase.Field4(_data, "TYPE");
				CodeBase.Field4 pENABLE			= new CodeBase.Field4(_data, "ENABLE");
				CodeBase.Field4 pANY_DOMAIN		= new CodeBase.Field4(_data, "ANY_DOMAIN");
				CodeBase.Field4 pDOMAIN			= new CodeBase.Field4(_data, "DOMAIN");
				CodeBase.Field4 pDOM_HASH		= new CodeBase.Field4(_data, "DOM_HASH");
				CodeBase.Field4 pDOM_AHASH		= new CodeBase.Field4(_data, "DOM_AHASH");
				CodeBase.Field4 pHAS_WLDCRD		= new CodeBase.Field4(_data, "HAS_WLDCRD");
				CodeBase.Field4 pDOM_REGEX		= new CodeBase.Field4(_data, "DOM_REGEX");
				CodeBase.Field4 pDEF_SERVER		= new CodeBase.Field4(_data, "DEF_SERVER");
				CodeBase.Field4 pSERVER			= new CodeBase.Field4(_data, "SERVER");
				CodeBase.Field4 pPATH			= new CodeBase.Field4(_data, "PATH"); 
				CodeBase.Field4 pSEARCH_SUB		= new CodeBase.Field4(_data, "SEARCH_SUB"); 
				CodeBase.Field4 pORDER_ID		= new CodeBase.Field4(_data, "ORDER_ID");
				CodeBase.Field4	pARCHIVE		= new CodeBase.Field4(_data, "ARCHIVE" );
				CodeBase.Field4	pARCHIVE_ID		= new CodeBase.Field4(_data, "ARCHIVE_ID" );
				CodeBase.Field4	pARCH_ALL		= new CodeBase.Field4(_data, "ARCH_ALL" );
				CodeBase.Field4 pFOLDER_ID		= new CodeBase.Field4(_data, "FOLDER_ID");
				CodeBase.Field4 pC_DATE			= new CodeBase.Field4(_data, "C_DATE");
				CodeBase.Field4 pC_USER			= new CodeBase.Field4(_data, "C_USER");
				CodeBase.Field4 pLM_DATE 		= new CodeBase.Field4(_data, "LM_DATE");
				CodeBase.Field4 pLM_USER		= new CodeBase.Field4(_data, "LM_USER");

				// add new data
				_data.lockAll();
				// The table is locked before the append starts, and blank clears the record buffer
				// so that columns not assigned below begin empty.
				_data.appendStart();
				_data.blank();
				// get new PK & OrderID to put in
				int iPK = DataUtils.GetNextPKEx(_data, pRECIP_ID.name());
				int iOrderID = DataUtils.GetNextPKEx(_data, pORDER_ID.name());
				
				// set new data
				pRECIP_ID.assignInt( iPK );
				pTYPE.assignInt( ItemDataList.GetItemValueInt("TYPE", 0) );
				// New entries are written enabled.
				pENABLE.assignInt( 1 );
				// With ANY_DOMAIN set (the default is true), the domain columns are cleared:
				// string columns get only "\0", and the hash and wildcard columns get 0.
				if (ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
		
					// set flag if we should acceps any recipient (ie, no domain)
					pANY_DOMAIN.assignInt( 1 );
					// Narrow string columns written with assign end in "\0", while the columns
					// written with assignUnicode below get no terminator.
					pDOMAIN.assign( "\0" );
					pDOM_HASH.assignInt( 0 );
					pDOM_AHASH.assign( "\0" );
					pHAS_WLDCRD.assignInt( 0 );
					pDOM_REGEX.assign( "\0" );
				}
				else
				{
					// set domain name 
					pANY_DOMAIN.assignInt( 0 );
					// The hash and the alternate hash below are taken from the lower-cased domain,
					// so "Example.COM" and "example.com" give equal values, while DOMAIN keeps the
					// text as typed.
					pDOMAIN.assign( ItemDataList.GetItemValueStr("DOMAIN","") + "\0" );

					// create hash value 
					pDOM_HASH.assignInt( ItemDataList.GetItemValueStr("DOMAIN","").ToLower().GetHashCode() );

					// create alt hash value 
					pDOM_AHASH.assign( MiscUtils.GetAltHashCode( ItemDataList.GetItemValueStr("DOMAIN","").ToLower() ) + "\0" );

					// chekc whether this domain contains a wildcard
					if (MiscUtils.StringHasWildcard( ItemDataList.GetItemValueStr("DOMAIN","") ))
					{
						// create mask 
						pHAS_WLDCRD.assignInt( 1 );
						// Only a domain for which MiscUtils.StringHasWildcard returns true gets
						// HAS_WLDCRD 1 and a mask from CreateAttachEmailRegexMask; the mask is
						// built from the domain as typed, not from its lower-cased form.
						pDOM_REGEX.assign( MiscUtils.CreateAttachEmailRegexMask( ItemDataList.GetItemValueStr("DOMAIN","") ) + "\0" );
					}
					else
					{
						pHAS_WLDCRD.assignInt( 0 );
						pDOM_REGEX.assign( "\0" );
					}
				}

				// use default DC?
				pDEF_SERVER.assignInt( ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? 1 : 0 ); 

				// set DC to use
				pSERVER.assignUnicode( ItemDataList.GetItemValueStr("DC_NAME", "") );
				// USE_DEFAULT_DC, PATH and SEARCH_SUB are not set by this page, so their defaults
				// of false and "" apply unless another step stored them; SERVER receives DC_NAME
				// even when DEF_SERVER is 1.
				pPATH.assignUnicode( ItemDataList.GetItemValueStr("PATH", "") );

				// set search sub
				pSEARCH_SUB.assignInt( ItemDataList.GetItemValueBool("SEARCH_SUB", false) ? 1 : 0 );
		
				pORDER_ID.assignInt( iOrderID );
				pARCHIVE.assignInt( ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0 );
				pARCHIVE_ID.assignInt( ItemDataList.GetItemValueInt("ARCHIVE_ID", 0) );
				// ARCH_ALL is the inverse of ARCHIVE_TRIGGERED: true stores 0, and false, the
				// default, stores 1; LoadPropertyData reverses this when it reads the row.
				pARCH_ALL.assignInt( ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1 );
				pFOLDER_ID.assignInt( Folder.FolderID );
				// Creation and last-modified stamps use the same 14-digit local form from year
				// down to second, but they come from two separate DateTime.Now reads, so they can
				// differ by one second at a boundary.
				pC_DATE.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );
				pC_USER.assignUnicode( Folder.Component.Computer.User.Username );
				pLM_DATE.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );
				pLM_USER.assignUnicode( Folder.Component.Computer.User.Username );

				// append writes the filled buffer as a new row, and only then is the lock released
				// and the table closed.
				_data.append();
				_data.unlock();
				_data.close();
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Converts ItemIdentifier to an int, seeks it in the TAG_PK index and copies the row into
		/// ItemDataList; a non-numeric identifier throws into the catch block, which returns false.
		/// </summary>
		public override bool LoadPropertyData( string ItemIdentifier )
		{
			ProgressFormEx f;

			string sName			= "";
			string sDesc			= "";
			bool bAnyDomain			= false;
			string sDomain			= "";
			string sServer			= "";
			bool bEnabled			= false;
			string sCDate			= "";
			string sCUser			= "";
			string sLMDate			= "";
			string sLMUser			= "";

		
			try 
			{
				// The progress form is closed before each error dialog in the try block and again
				// at its end.
				f = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				CodeBase.Data4 _data;

				// init data
				_data = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError ef = new frmDataError( Folder.Component.Computer.Codebase );
					f.CloseIt();
					ef.ShowDialog();
					ef.Dispose();
					return false;
				}
	
				CodeBase.Field4 pRECIP_ID		= new CodeBase.Field4(_data, "RECIP_ID");
				CodeBase.Field4 pTYPE			= new CodeBase.Field4(_data, "TYPE");
				CodeBase.Field4 pENABLE			= new CodeBase.Field4(_data, "ENABLE");
				CodeBase.Field4 pANY_DOMAIN		= new CodeBase.Field4(_data, "ANY_DOMAIN");
				CodeBase.Field4 pDOMAIN			= new CodeBase.Field4(_data, "DOMAIN");
				CodeBase.Field4 pSERVER			= new CodeBase.Field4(_data, "SERVER");
				CodeBase.Field4 pORDER_ID		= new CodeBase.Field4(_data, "ORDER_ID");
				CodeBase.Field4	pARCHIVE		= new CodeBase.Field4(_data, "ARCHIVE" );
				CodeBase.Field4	pARCHIVE_ID		= new CodeBase.Field4(_data, "ARCHIVE_ID" );
				CodeBase.Field4	pARCH_ALL		= new CodeBase.Field4(_data, "ARCH_ALL" );
				CodeBase.Field4 pFOLDER_ID		= new CodeBase.Field4(_data, "FOLDER_ID");
				CodeBase.Field4 pC_DATE			= new CodeBase.Field4(_data, "C_DATE");
				CodeBase.Field4 pC_USER			= new CodeBase.Field4(_data, "C_USER");
				CodeBase.Field4 pLM_DATE 		= new CodeBase.Field4(_data, "LM_DATE");
				CodeBase.Field4 pLM_USER		= new CodeBase.Field4(_data, "LM_USER");


				_data.select("TAG_PK");
				// A seek result of 0 is treated as a hit; any other result closes the table and
				// reports a read failure.
				if ( _data.seek(Convert.ToInt32(ItemIdentifier)) == 0 )
				{
					// NAME is filled from the DOMAIN column, so an entry's name equals its domain
					// text; DESC stays empty because no column is read for it.
					sName			= pDOMAIN.str();
					bAnyDomain		= (pANY_DOMAIN.getInt() == 1);
					sDomain			= pDOMAIN.str();
					sServer			= pSERVER.str();
					bEnabled		= (pENABLE.getInt() == 1);
					sCDate			= pC_DATE.str();
					sCUser			= pC_USER.str();
					sLMDate			= pLM_DATE.str();
					sLMUser			= pLM_USER.str();
					
					// The archiving settings go into ItemDataList at once, while the other values
					// wait in locals until the table is closed.
					ItemDataList.UpdateItem("ENABLE_ARCHIVING"		, (pARCHIVE.getInt() == 1));
					ItemDataList.UpdateItem("ARCHIVE_ID"			, pARCHIVE_ID.getInt() );
					// An ARCH_ALL value of 0 maps back to ARCHIVE_TRIGGERED true, the inverse of
					// the write in GetNextStep and SavePropertyData.
					ItemDataList.UpdateItem("ARCHIVE_TRIGGERED"		, (pARCH_ALL.getInt() == 0));
				}
				else
				{
					_data.close();
					f.CloseIt();
					MessageBox.Show(	this, ResourceUtils.GetString( "ALLFORMS_ERR_DB_READING", "Failed to read entry"  ), 
										ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}

				_data.close();

				// update base data
				ItemDataList.UpdateItem("PKID"		, Convert.ToInt32(ItemIdentifier)	);
				ItemDataList.UpdateItem("NAME"		, sName					);
				ItemDataList.UpdateItem("DESC"		, sDesc					);
				ItemDataList.UpdateItem("ANY_DOMAIN", bAnyDomain			);
				ItemDataList.UpdateItem("DOMAIN"	, sDomain				);
				// The SERVER column is loaded under DC_NAME, the key that Init shows in txtServer.
				ItemDataList.UpdateItem("DC_NAME"	, sServer				);
				ItemDataList.UpdateItem("ENABLED"	, bEnabled				);
				ItemDataList.UpdateItem("C_DATE"	, sCDate				);
				ItemDataList.UpdateItem("C_USER"	, sCUser				);
				ItemDataList.UpdateItem("LM_DATE"	, sLMDate				);
				ItemDataList.UpdateItem("LM_USER"	, sLMUser				);

				f.CloseIt();
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Seeks the row by PKID, which defaults to 0, and overwrites its domain, server, archive
		/// and last-modified columns from ItemDataList; TYPE, ENABLE, ORDER_ID and the creation
		/// columns are not assigned.
		/// </summary>
		public override bool SavePropertyData()
		{
			ProgressFormEx f;
		
			try 
			{
				CodeBase.Data4 _data;

				// Unlike in LoadPropertyData, this progress form is given the hosting form as its
				// owner.
				f = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				// init data
				_data = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError ef = new frmDataError( Folder.Component.Computer.Codebase );
					f.CloseIt();
					ef.ShowDialog();
					ef.Dispose();
					return false;
				}
	
				CodeBase.Field4 pENABLE			= new CodeBase.Field4(_data, "ENABLE");
				CodeBase.Field4 pANY_DOMAIN		= new CodeBase.Field4(_data, "ANY_DOMAIN");
				CodeBase.Field4 pDOMAIN			= new CodeBase.Field4(_data, "DOMAIN");
				CodeBase.Field4 pDOM_HASH		= new CodeBase.Field4(_data, "DOM_HASH");
				CodeBase.Field4 pDOM_AHASH		= new CodeBase.Field4(_data, "DOM_AHASH");
				CodeBase.Field4 pHAS_WLDCRD		= new CodeBase.Field4(_data, "HAS_WLDCRD");
				CodeBase.Field4 pDOM_REGEX		= new CodeBase.Field4(_data, "DOM_REGEX");
				CodeBase.Field4 pSERVER			= new CodeBase.Field4(_data, "SERVER");
				CodeBase.Field4	pARCHIVE		= new CodeBase.Field4(_data, "ARCHIVE" );
				CodeBase.Field4	pARCHIVE_ID		= new CodeBase.Field4(_data, "ARCHIVE_ID" );
				CodeBase.Field4	pARCH_ALL		= new CodeBase.Field4(_data, "ARCH_ALL" );
				CodeBase.Field4 pLM_DATE 		= new CodeBase.Field4(_data, "LM_DATE");
				CodeBase.Field4 pLM_USER		= new CodeBase.Field4(_data, "LM_USER");

				_data.select("TAG_PK");
				if ( _data.seek( ItemDataList.GetItemValueInt("PKID", 0)  ) == 0 )
				{
					_data.lockAll();

					// The domain columns are rebuilt the same way as in GetNextStep, so the hash,
					// alternate hash and regex are derived from the new DOMAIN text.
					if (ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					{
		
						// set flag if we should acceps any recipient (ie, no domain)
						pANY_DOMAIN.assignInt( 1 );
						pDOMAIN.assign( "\0" );
						pDOM_HASH.assignInt( 0 );
						pDOM_AHASH.assign( "\0" );
						pHAS_WLDCRD.assignInt( 0 );
						pDOM_REGEX.assign( "\0" );
					}
					else
					{
						// set domain name 
						pANY_DOMAIN.assignInt( 0 );
						pDOMAIN.assign( ItemDataList.GetItemValueStr("DOMAIN","") + "\0" );

						// create hash value 
						pDOM_HASH.assignInt( ItemDataList.GetItemValueStr("DOMAIN","").ToLower().GetHashCode() );

						// create alt hash value 
						pDOM_AHASH.assign( MiscUtils.GetAltHashCode( ItemDataList.GetItemValueStr("DOMAIN","").ToLower() ) + "\0" );

						// chekc whether this domain contains a wildcard
						if (MiscUtils.StringHasWildcard( ItemDataList.GetItemValueStr("DOMAIN","") ))
						{
							// create mask 
							pHAS_WLDCRD.assignInt( 1 );
							pDOM_REGEX.assign( MiscUtils.CreateAttachEmailRegexMask( ItemDataList.GetItemValueStr("DOMAIN","") ) + "\0" );
						}
						else
						{
							pHAS_WLDCRD.assignInt( 0 );
							pDOM_REGEX.assign( "\0" );
						}
					}

					// set DC to use
					pSERVER.assignUnicode( ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? "" : ItemDataList.GetItemValueStr("DC_NAME", "") );

					// Unlike GetNextStep, which stores USE_DEFAULT_DC in DEF_SERVER, the SERVER
					// assignment above expresses it by writing an empty string, and DEF_SERVER is
					// not assigned here.
					pARCHIVE.assignInt( ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0 );
					pARCHIVE_ID.assignInt( ItemDataList.GetItemValueInt("ARCHIVE_ID", 0) );
					pARCH_ALL.assignInt( ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1 );
					// Only the last-modified stamp and user are refreshed; C_DATE and C_USER keep
					// their stored values.
					pLM_DATE.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );
					pLM_USER.assignUnicode( Folder.Component.Computer.User.Username );

					_data.unlock();
				}
				else
				{
					// When no row matches PKID, the table is closed and a write failure is
					// reported without any column being assigned.
					_data.close();

					f.CloseIt();
					MessageBox.Show(	this, ResourceUtils.GetString( "ALLFORMS_ERR_DB_WRITING", "Failed to write entry"  ), 
										ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}

				_data.close();

				f.CloseIt();
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}

			return true;
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The progress form stays open only while FillComputerList runs and is closed before the
		/// picker appears; txtServer changes only when the user confirms with OK.
		/// </summary>
		private void btnDCBrowse_Click(object sender, System.EventArgs e)
		{
			frmSelectComputer f = new frmSelectComputer();
			ProgressFormEx fp = new ProgressFormEx( ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false );
			f.FillComputerList();
			fp.CloseIt();
			if ( f.ShowDialog(this) == DialogResult.OK )
			{
				this.txtServer.Text = f.ComputerName;
			}
			f.Dispose();
		}

		/// <summary>
		/// panelDomain starts disabled and follows radioDomain, so txtDomain is editable only while
		/// radioDomain is checked.
		/// </summary>
		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelDomain.Enabled = radioDomain.Checked;
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_RECIP_EX55));
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtServer = new Xceed.Editors.WinTextBox();
			this.btnServer = new Xceed.Editors.WinButton();
			this.lblComputer = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panelDomain = new System.Windows.Forms.Panel();
			this.txtDomain = new Xceed.Editors.WinTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.radioAnyDomain = new System.Windows.Forms.RadioButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelDC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panelDomain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
			this.SuspendLayout();
			// 
			// panelDC
			// 
			this.panelDC.Controls.Add(this.txtServer);
			this.panelDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDC.Location = new System.Drawing.Point(0, 80);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(348, 24);
			this.panelDC.TabIndex = 2;
			// 
			// txtServer.TextBoxArea
			// 
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			// 
			// txtServer
			// 
			this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
			this.txtServer.Controls.Add(this.btnServer);
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(0, 0);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(348, 20);
			this.txtServer.TabIndex = 99;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.Office2007Blue;
			// 
			// btnServer
			// 
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnServer.Location = new System.Drawing.Point(322, 0);
			this.btnServer.Name = "btnServer";
			this.btnServer.Size = new System.Drawing.Size(24, 18);
			this.btnServer.TabIndex = 1;
			this.btnServer.Text = "...";
			this.btnServer.Click += new System.EventHandler(this.btnDCBrowse_Click);
			// 
			// lblComputer
			// 
			this.lblComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblComputer.Location = new System.Drawing.Point(0, 64);
			this.lblComputer.Name = "lblComputer";
			this.lblComputer.Size = new System.Drawing.Size(348, 16);
			this.lblComputer.TabIndex = 1;
			this.lblComputer.Text = "computer:";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panelDomain);
			this.panel7.Controls.Add(this.radioDomain);
			this.panel7.Controls.Add(this.radioAnyDomain);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(348, 64);
			this.panel7.TabIndex = 0;
			// 
			// panelDomain
			// 
			this.panelDomain.Controls.Add(this.txtDomain);
			this.panelDomain.Controls.Add(this.panel2);
			this.panelDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDomain.Enabled = false;
			this.panelDomain.Location = new System.Drawing.Point(0, 38);
			this.panelDomain.Name = "panelDomain";
			this.panelDomain.Size = new System.Drawing.Size(348, 21);
			this.panelDomain.TabIndex = 2;
			// 
			// txtDomain.TextBoxArea
			// 
			this.txtDomain.TextBoxArea.Name = "";
			this.txtDomain.TextBoxArea.SelectOnFocus = true;
			this.txtDomain.TextBoxArea.TabIndex = 0;
			// 
			// txtDomain
			// 
			this.txtDomain.Controls.Add(this.txtDomain.TextBoxArea);
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDomain.DropDownButton = null;
			this.txtDomain.Location = new System.Drawing.Point(12, 0);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(336, 20);
			this.txtDomain.TabIndex = 100;
			this.txtDomain.UIStyle = Xceed.UI.UIStyle.Office2007Blue;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 21);
			this.panel2.TabIndex = 0;
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 19);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(348, 19);
			this.radioDomain.TabIndex = 1;
			this.radioDomain.Text = "the following domain:";
			this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
			// 
			// radioAnyDomain
			// 
			this.radioAnyDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAnyDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAnyDomain.Location = new System.Drawing.Point(0, 0);
			this.radioAnyDomain.Name = "radioAnyDomain";
			this.radioAnyDomain.Size = new System.Drawing.Size(348, 19);
			this.radioAnyDomain.TabIndex = 0;
			this.radioAnyDomain.Text = "any domain";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(20, 188);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2_RECIP_EX55
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelDC);
			this.Controls.Add(this.lblComputer);
			this.Controls.Add(this.panel7);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep2_RECIP_EX55";
			this.Size = new System.Drawing.Size(348, 240);
			this.panelDC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelDomain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
