/*
 * Provides the second and final page of the wizard that creates an LDAP recipient-verification
 * entry, and the same page used to edit such an entry as properties. The controls and the database
 * never talk directly: the base class's ItemDataList holds every value. Init copies ItemDataList
 * into the controls, and ValidateData copies the controls back and checks them. GetNextStep
 * appends a new PP4_RECIPVER row from ItemDataList alone, so values typed on this page reach the
 * table only after ValidateData has stored them. LoadPropertyData and SavePropertyData find an
 * existing row by its primary key through the TAG_PK tag and read it into, or update it from,
 * ItemDataList.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Derives from BaseUCWizard, whose Folder and ItemDataList supply the database connection,
	/// current user, folder ID and the values carried between wizard steps.
	/// </summary>
	public class ucStep2_RECIP_LDAP : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Hosts txtServer, which in turn hosts the browse button btnServer.
		/// </summary>
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Label lblComputer;
		private System.Windows.Forms.Label lblQuery;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Holds txtDomain with a left spacer; starts disabled in the designer and is enabled only
		/// while radioDomain is checked.
		/// </summary>
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioDomain;
		private Xceed.Editors.WinTextBox txtDomain;
		private Xceed.Editors.WinTextBox txtQuery;
		private Xceed.Editors.WinTextBox txtServer;
		private Xceed.Editors.WinButton btnServer;
		/// <summary>
		/// Never shown; it only stores the image that Init hands back as both the wizard and the
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Checked state of this radio is what ValidateData stores as ANY_DOMAIN.
		/// </summary>
		private System.Windows.Forms.RadioButton radioAnyDomain;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Any failure during construction is shown in an frmException dialog instead of being
		/// thrown to the caller.
		/// </summary>
		public ucStep2_RECIP_LDAP()
		{
			try
			{
				// View-related object/component initializations
				InitializeComponent();

				// Language triggers
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);
				// Restores the size that Dispose saved with SaveControlSize for this assembly.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				// Replaces the designer's placeholder captions with localized strings.
				radioAnyDomain.Text				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_RADIOANYDOMAIN");
				radioDomain.Text				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_RADIODOMAIN");
				lblComputer.Text				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_LBLCOMPUTER");
				btnServer.Text					= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_BROWSE");
				lblQuery.Text					= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_LBLQUERY");
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee);
				ff.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved and child components disposed only when called from Dispose(),
				// not from a finalizer.
				if( disposing )
				{
					// Save last size
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					// View-related object/component clean-ups
					if (components != null) 
						components.Dispose();
				}
				// Runs inside the try, so an exception from the base class is also reported
				// through frmException.
				base.Dispose( disposing );
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee, base.Folder.Component);
				ff.ShowDialog();
			}
		}
	
		/// <summary>
		/// The out values are all assigned before the try block, so they are set even if reading
		/// ItemDataList throws.
		/// </summary>
		public override void Init (out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Step 2 of 2 marks this as the last page.
			StepIndex = 2;
			StepCount = 2;
			Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_TITLE");
			TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// ANY_DOMAIN defaults to true, so a fresh wizard opens with "any domain" selected.
				if (base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					radioAnyDomain.Checked = true;
				}
				else
				{
					// Checking this radio raises radioDomain_CheckedChanged, which enables
					// panelDomain so the loaded domain can be edited.
					radioDomain.Checked = true;
					// DOMAIN is read only in this branch; with any domain selected txtDomain keeps
					// its current text.
					txtDomain.Text = base.ItemDataList.GetItemValueStr("DOMAIN", "");
				}
				// Server and query are loaded whichever domain option is chosen.
				txtServer.Text = base.ItemDataList.GetItemValueStr("DC_NAME", "");
				txtQuery.Text = base.ItemDataList.GetItemValueStr("PATH", "");
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee, base.Folder.Component);
				ff.ShowDialog();
			}
		}

		/// <summary>
		/// All four values are written into ItemDataList before any check, so even rejected input
		/// is kept there and redisplayed by Init.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				base.ItemDataList.UpdateItem("ANY_DOMAIN", radioAnyDomain.Checked);
				// DOMAIN is stored even when any domain is chosen; the save code ignores it in
				// that case because it tests ANY_DOMAIN first.
				base.ItemDataList.UpdateItem("DOMAIN", txtDomain.Text);
				
				base.ItemDataList.UpdateItem("DC_NAME", txtServer.Text);
				base.ItemDataList.UpdateItem("PATH", txtQuery.Text);

				// Checks run in the order domain, server, query, and the first failing one ends
				// validation with false.
				if (radioDomain.Checked && txtDomain.Text.Length == 0)
				{
					// With ShowMessages false the caller gets the result without any message box.
					if (ShowMessages)
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_VALIDATION_NODOMAINSPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// A server name is required on every path, whatever domain option is selected.
				if (txtServer.Text.Length == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_VALIDATION_NOSERVERSPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// The query must contain the literal placeholder %EMAIL%, matched
				// case-sensitively: "(mail=%EMAIL%)" passes, "(mail=%email%)" is rejected.
				if (txtQuery.Text.IndexOf("%EMAIL%") == -1)
				{
					if (ShowMessages)
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_VALIDATION_NOEMAILINQUERY"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee, base.Folder.Component);
				ff.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Going back always creates a new ucStep1_RECIP; null is returned only if that constructor
		/// throws.
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1_RECIP();
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee, base.Folder.Component);
				ff.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Appends one new row to PP4_RECIPVER from ItemDataList and returns null, which ends the
		/// wizard, whether or not the write succeeded.
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetNextStep()
		{
			try
			{
				// Errors from opening the table are reported through the shared Codebase object's
				// errorCode, not by an exception.
				CodeBase.Data4 data = new CodeBase.Data4 (base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					frmDataErr.ShowDialog();
					frmDataErr.Dispose();
					// Stops before any field is bound, so no row is written.
					return null;
				}
				// Each Field4 binds to a named column of the open table; assignments go into the
				// current record buffer.
				CodeBase.Field4 field_index = new CodeBase.Field4 (data, "RECIP_ID");
				CodeBase.Field4 field_type = new CodeBase.Field4 (data, "TYPE");
				CodeBase.Field4 field_enable = new CodeBase.Field4 (data, "ENABLE");
				CodeBase.Field4 field_any_domain = new CodeBase.Field4 (data, "ANY_DOMAIN");
				CodeBase.Field4 field_domain = new CodeBase.Field4 (data, "DOMAIN");
				CodeBase.Field4 field_dom_hash = new CodeBase.Field4 (data, "DOM_HASH");
				CodeBase.Field4 field_dom_ahash = new CodeBase.Field4 (data, "DOM_AHASH");
				CodeBase.Field4 field_has_wldcrd = new CodeBase.Field4 (data, "HAS_WLDCRD");
				CodeBase.Field4 field_dom_regex = new CodeBase.Field4 (data, "DOM_REGEX");
				CodeBase.Field4 field_use_def = new CodeBase.Field4 (data, "DEF_SERVER");
				CodeBase.Field4 field_server = new CodeBase.Field4 (data, "SERVER");
				CodeBase.Field4 field_path = new CodeBase.Field4 (data, "PATH");
				CodeBase.Field4 field_srch_sub = new CodeBase.Field4 (data, "SEARCH_SUB");
				CodeBase.Field4 field_order = new CodeBase.Field4 (data, "ORDER_ID");
				CodeBase.Field4 field_archive = new CodeBase.Field4 (data, "ARCHIVE");
				CodeBase.Field4 field_archive_id = new CodeBase.Field4 (data, "ARCHIVE_ID");
				CodeBase.Field4 field_arch_all = new CodeBase.Field4 (data, "ARCH_ALL");
				CodeBase.Field4 field_folder = new CodeBase.Field4 (data, "FOLDER_ID");
				CodeBase.Field4 field_cdate = new CodeBase.Field4 (data, "C_DATE");
				CodeBase.Field4 field_cuser = new CodeBase.Field4 (data, "C_USER");
				CodeBase.Field4 field_date = new CodeBase.Field4 (data, "LM_DATE");
				CodeBase.Field4 field_user = new CodeBase.Field4 (data, "LM_USER");

				//Save data to database...
				data.lockAll();
				// appendStart followed by blank gives an empty record buffer, so any column not
				// assigned below is left blank rather than copied from another row.
				data.appendStart();
				data.blank();

				// Both keys are computed after lockAll and before append, so they are read from
				// the table while it is locked.
				int nextPK = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKEx(data, field_index.name());
				int nextSortOrder = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKEx(data, field_order.name());

				field_index.assignInt(nextPK);
				// TYPE, USE_DEFAULT_DC, SEARCH_SUB and the archive values come from earlier steps'
				// entries in ItemDataList, not from this page.
				field_type.assignInt(ItemDataList.GetItemValueInt("TYPE", 0));		// recipient type
				field_enable.assignInt(1);			// enabled

				// For any domain every domain-related column is reset: empty strings, zero hash
				// and no wildcard.
				if (base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					field_any_domain.assignInt(1);		// any domain
					// Strings written with assign get a trailing "\0", while the assignUnicode
					// calls below pass the text unchanged.
					field_domain.assign("\0");			// domain
					field_dom_hash.assignInt(0);		// domain hash
					field_dom_ahash.assign("\0");		// domain hash
					field_has_wldcrd.assignInt(0);
					field_dom_regex.assign("\0");
				}
				else
				{
					field_any_domain.assignInt(0);		// any domain
					field_domain.assign(ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");	// domain
					// The domain is lower-cased before hashing, so "Example.COM" and "example.com"
					// give the same DOM_HASH and DOM_AHASH.
					field_dom_hash.assignInt(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());		// domain hash
					field_dom_ahash.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");		// domain hash
					// Only a domain containing a wildcard gets a regular expression in DOM_REGEX
					// and HAS_WLDCRD set to 1; otherwise both are cleared.
					if (QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.StringHasWildcard(ItemDataList.GetItemValueStr("DOMAIN", "")))
					{
						field_has_wldcrd.assignInt(1);
						field_dom_regex.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.CreateAttachEmailRegexMask(ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
					}
					else
					{
						field_has_wldcrd.assignInt(0);
						field_dom_regex.assign("\0");
					}
				}

				// DEF_SERVER records the default-server choice, and SERVER below still receives
				// DC_NAME; SavePropertyData instead writes an empty SERVER when USE_DEFAULT_DC is
				// set.
				field_use_def.assignInt(ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? 1 : 0);
				field_server.assignUnicode(ItemDataList.GetItemValueStr("DC_NAME", ""));		// server
				field_path.assignUnicode(ItemDataList.GetItemValueStr("PATH", ""));				// path
				field_srch_sub.assignInt(ItemDataList.GetItemValueBool("SEARCH_SUB", false)? 1 : 0);	// search subcontainers
				field_order.assignInt(nextSortOrder);
				field_archive.assignInt(ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);		// use archiving
				field_archive_id.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));			// archive id
				// ARCH_ALL is the inverse of ARCHIVE_TRIGGERED: true stores 0, false stores 1, and
				// LoadPropertyData reverses it by testing for 0.
				field_arch_all.assignInt(ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
				field_folder.assignInt(base.Folder.FolderID);
				// Timestamps are local time as a 14-digit yyyyMMddHHmmss string; creation and
				// last-modified get the same format from separate DateTime.Now calls.
				field_cdate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				field_cuser.assignUnicode(base.Folder.Component.Computer.User.Username);
				field_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				field_user.assignUnicode(base.Folder.Component.Computer.User.Username);

				// append writes the filled buffer as a new row; the lock taken before appendStart
				// is released only after that.
				data.append();
				data.unlock();
				data.close();
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee, base.Folder.Component);
				ff.ShowDialog();
			}
			return null; // close wizard
		}

		/// <summary>
		/// Reads the row whose RECIP_ID equals ItemIdentifier into ItemDataList; returns false when
		/// the table cannot be opened, the row is missing or an exception occurs.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try 
			{
				// The progress window must be closed on every return path, which is why each early
				// exit calls CloseIt.
				QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx form = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx (QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				// Locals collect the row's values so that ItemDataList is updated only after the
				// table has been closed.
				string name = "";
				string desc = "";
				bool anyDomain = false;
				string domain = "";
				string dcName = "";
				string path = "";
				bool enabled = false;
				string cDate = "";
				string cUser = "";
				string lmDate = "";
				string lmUser = "";

				CodeBase.Data4 data = new CodeBase.Data4 (base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					form.CloseIt();
					frmDataErr.ShowDialog();
					frmDataErr.Dispose();
					return false;
				}

				CodeBase.Field4  field_index = new CodeBase.Field4 (data, "RECIP_ID");
				CodeBase.Field4  field_type = new CodeBase.Field4 (data, "TYPE");
				CodeBase.Field4  field_enable = new CodeBase.Field4 (data, "ENABLE");
				CodeBase.Field4 field_any_domain = new CodeBase.Field4 (data, "ANY_DOMAIN");
				CodeBase.Field4 field_domain = new CodeBase.Field4 (data, "DOMAIN");
				CodeBase.Field4  field_server = new CodeBase.Field4 (data, "SERVER");
				CodeBase.Field4  field_path = new CodeBase.Field4 (data, "PATH");
				CodeBase.Field4  field_order = new CodeBase.Field4 (data, "ORDER_ID");
				CodeBase.Field4  field_archive = new CodeBase.Field4 (data, "ARCHIVE");
				CodeBase.Field4  field_archive_id = new CodeBase.Field4 (data, "ARCHIVE_ID");
				CodeBase.Field4  field_arch_all = new CodeBase.Field4 (data, "ARCH_ALL");
				CodeBase.Field4  field_folder = new CodeBase.Field4 (data, "FOLDER_ID");
				CodeBase.Field4  field_cdate = new CodeBase.Field4 (data, "C_DATE");
				CodeBase.Field4  field_cuser = new CodeBase.Field4 (data, "C_USER");
				CodeBase.Field4  field_date = new CodeBase.Field4 (data, "LM_DATE");
				CodeBase.Field4  field_user = new CodeBase.Field4 (data, "LM_USER");

				// Find item based on PKID in database...
				data.select("TAG_PK");
				// ItemIdentifier is parsed as an integer and sought as a double key on TAG_PK,
				// e.g. "42" seeks 42.0; seek returns 0 only on a match, and a non-numeric
				// identifier throws into the catch.
				if (data.seek((double) System.Convert.ToInt32(ItemIdentifier)) == 0)
				{
					// something found...
					name		= field_domain.str();
					anyDomain	= field_any_domain.getInt() == 1;
					domain		= field_domain.str();
					dcName		= field_server.str();
					path		= field_path.str();
					enabled		= field_enable.getInt() == 1;
					cDate		= field_cdate.str();
					cUser		= field_cuser.str();
					lmDate		= field_date.str();
					lmUser		= field_user.str();
					base.ItemDataList.UpdateItem("ENABLE_ARCHIVING", (field_archive.getInt() == 1));
					base.ItemDataList.UpdateItem("ARCHIVE_ID", field_archive_id.getInt());
					// ARCHIVE_TRIGGERED becomes true when ARCH_ALL is 0, matching how it is
					// written.
					base.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", (field_arch_all.getInt() == 0));
				}
				else
				{
					// On a missing row the table and progress window are closed before the
					// message, which falls back to fixed English text if the resource is absent.
					data.close();
					form.CloseIt();
					MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				data.close();

				// PKID is what SavePropertyData later seeks on to find this same row.
				base.ItemDataList.UpdateItem("PKID", System.Convert.ToInt32(ItemIdentifier));
				base.ItemDataList.UpdateItem("NAME", name);
				base.ItemDataList.UpdateItem("DESC", desc);
				base.ItemDataList.UpdateItem("ANY_DOMAIN", anyDomain);
				base.ItemDataList.UpdateItem("DOMAIN", domain);
				base.ItemDataList.UpdateItem("DC_NAME", dcName);
				base.ItemDataList.UpdateItem("PATH", path);
				base.ItemDataList.UpdateItem("ENABLED", enabled);
				base.ItemDataList.UpdateItem("C_DATE", cDate);
				base.ItemDataList.UpdateItem("C_USER", cUser);
				base.ItemDataList.UpdateItem("LM_DATE", lmDate);
				base.ItemDataList.UpdateItem("LM_USER", lmUser);

				form.CloseIt();
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee, base.Folder.Component);
				ff.ShowDialog();

				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Updates the row found by PKID in place from ItemDataList; creation date and user are
		/// left as they are, and only LM_DATE and LM_USER are refreshed.
		/// </summary>
		public override bool SavePropertyData()
		{
			try 
			{
				// This progress window is owned by the form hosting the page, unlike the one in
				// LoadPropertyData.
				QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx form = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx (this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				CodeBase.Data4 data = new CodeBase.Data4 (base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frmDataErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					form.CloseIt();
					frmDataErr.ShowDialog();
					frmDataErr.Dispose();
					return false;
				}

				CodeBase.Field4 field_enable = new CodeBase.Field4 (data, "ENABLE");
				CodeBase.Field4 field_any_domain = new CodeBase.Field4 (data, "ANY_DOMAIN");
				CodeBase.Field4 field_domain = new CodeBase.Field4 (data, "DOMAIN");
				CodeBase.Field4 field_dom_hash = new CodeBase.Field4 (data, "DOM_HASH");
				CodeBase.Field4 field_dom_ahash = new CodeBase.Field4 (data, "DOM_AHASH");
				CodeBase.Field4 field_has_wldcrd = new CodeBase.Field4 (data, "HAS_WLDCRD");
				CodeBase.Field4 field_dom_regex = new CodeBase.Field4 (data, "DOM_REGEX");
				CodeBase.Field4 field_server = new CodeBase.Field4 (data, "SERVER");
				CodeBase.Field4 field_path = new CodeBase.Field4 (data, "PATH");
				CodeBase.Field4 field_archive = new CodeBase.Field4 (data, "ARCHIVE");
				CodeBase.Field4 field_archive_id = new CodeBase.Field4 (data, "ARCHIVE_ID");
				CodeBase.Field4 field_arch_all = new CodeBase.Field4 (data, "ARCH_ALL");
				CodeBase.Field4 field_date = new CodeBase.Field4 (data, "LM_DATE");
				CodeBase.Field4 field_user = new CodeBase.Field4 (data, "LM_USER");

				// Find item based on PKID in database...
				data.select("TAG_PK");
				// PKID defaults to 0 when absent, so a page never loaded through LoadPropertyData
				// seeks key 0.
				if (data.seek((double) base.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
				{
					// Save data to database...
					data.lockAll();

					// Same domain rules as GetNextStep: any domain clears every domain column,
					// otherwise hashes and an optional wildcard regex are recomputed from DOMAIN.
					if (base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					{
						field_any_domain.assignInt(1);		// any domain
						field_domain.assign("\0");			// domain
						field_dom_hash.assignInt(0);		// domain hash
						field_dom_ahash.assign("\0");		// domain hash
						field_has_wldcrd.assignInt(0);
						field_dom_regex.assign("\0");
					}
					else
					{
						field_any_domain.assignInt(0);		// any domain
						field_domain.assign(ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");	// domain
						field_dom_hash.assignInt(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());		// domain hash
						field_dom_ahash.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");		// domain hash
						if (QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.StringHasWildcard(ItemDataList.GetItemValueStr("DOMAIN", "")))
						{
							field_has_wldcrd.assignInt(1);
							field_dom_regex.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.CreateAttachEmailRegexMask(ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
						}
						else
						{
							field_has_wldcrd.assignInt(0);
							field_dom_regex.assign("\0");
						}
					}

					// With USE_DEFAULT_DC set the stored server name is emptied instead of using
					// DC_NAME.
					field_server.assignUnicode(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? "" : base.ItemDataList.GetItemValueStr("DC_NAME", ""));		// server
					field_path.assignUnicode(base.ItemDataList.GetItemValueStr("PATH", ""));				// path
					field_archive.assignInt(base.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);		// use archiving
					field_archive_id.assignInt(base.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));			// archive id
					field_arch_all.assignInt(base.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
					field_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					field_user.assignUnicode(base.Folder.Component.Computer.User.Username);

					// No append is called, so the assignments change the located record rather
					// than adding a new one.
					data.unlock();
				}
				else
				{
					data.close();
					form.CloseIt();
					// Missing row: table and progress window are closed, an error is shown, and
					// false is returned.
					MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				data.close();

				form.CloseIt();
			}
			catch (Exception ee)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ff  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee, base.Folder.Component);
				ff.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// The progress window stays up while FillComputerList populates the list and closes before
		/// the dialog opens; txtServer changes only when the user confirms with OK.
		/// </summary>
		private void btnDCBrowse_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectComputer frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectComputer();
			QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx progFrm = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx (QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			frm.FillComputerList();
			progFrm.CloseIt();
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				this.txtServer.Text = frm.ComputerName;
			}
			frm.Dispose();
		}

		/// <summary>
		/// Keeps the domain text box usable only while a specific domain is chosen; Init relies on
		/// this when it checks radioDomain.
		/// </summary>
		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelDomain.Enabled = this.radioDomain.Checked;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_RECIP_LDAP));
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtServer = new Xceed.Editors.WinTextBox();
			this.btnServer = new Xceed.Editors.WinButton();
			this.lblComputer = new System.Windows.Forms.Label();
			this.lblQuery = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panelDomain = new System.Windows.Forms.Panel();
			this.txtDomain = new Xceed.Editors.WinTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.radioAnyDomain = new System.Windows.Forms.RadioButton();
			this.txtQuery = new Xceed.Editors.WinTextBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelDC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panelDomain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuery)).BeginInit();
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
			// 
			// txtServer.TextBoxArea
			// 
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.Microsoft2003;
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
			// lblQuery
			// 
			this.lblQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblQuery.Location = new System.Drawing.Point(0, 104);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(348, 16);
			this.lblQuery.TabIndex = 3;
			this.lblQuery.Text = "query:";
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
			// txtDomain
			// 
			this.txtDomain.Controls.Add(this.txtDomain.TextBoxArea);
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDomain.DropDownButton = null;
			this.txtDomain.Location = new System.Drawing.Point(12, 0);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(336, 20);
			this.txtDomain.TabIndex = 100;
			// 
			// txtDomain.TextBoxArea
			// 
			this.txtDomain.TextBoxArea.Name = "";
			this.txtDomain.TextBoxArea.SelectOnFocus = true;
			this.txtDomain.TextBoxArea.TabIndex = 0;
			this.txtDomain.UIStyle = Xceed.UI.UIStyle.Microsoft2003;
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
			// txtQuery
			// 
			this.txtQuery.Controls.Add(this.txtQuery.TextBoxArea);
			this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtQuery.DropDownButton = null;
			this.txtQuery.Location = new System.Drawing.Point(0, 120);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(348, 20);
			this.txtQuery.TabIndex = 100;
			// 
			// txtQuery.TextBoxArea
			// 
			this.txtQuery.TextBoxArea.Name = "";
			this.txtQuery.TextBoxArea.SelectOnFocus = true;
			this.txtQuery.TextBoxArea.TabIndex = 0;
			this.txtQuery.UIStyle = Xceed.UI.UIStyle.Microsoft2003;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 192);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 101;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2_RECIP_LDAP
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.txtQuery);
			this.Controls.Add(this.lblQuery);
			this.Controls.Add(this.panelDC);
			this.Controls.Add(this.lblComputer);
			this.Controls.Add(this.panel7);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep2_RECIP_LDAP";
			this.Size = new System.Drawing.Size(348, 240);
			this.panelDC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelDomain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuery)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
