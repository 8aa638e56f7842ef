/*
 * A wizard page for importing users from Active Directory. The constructor builds the designer
 * layout, applies the font and the saved control size, localizes the text of labels, radio
 * buttons, check boxes, buttons and grid column titles, and gives the image column of both user
 * grids an image viewer. Init hands the wizard's header values back through out parameters and
 * restores the domain controller and user scope choices from the shared ItemDataList. Dispose
 * saves the control size that the constructor loaded. Errors in the constructor, Init and Dispose
 * are shown in an exception dialog instead of being rethrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.DirectoryServices;

using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;



namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucImportStep2_AD : BaseUCWizard
	{
		/// <summary>
		/// Designer container, released in Dispose only when disposing is true and it has been
		/// created.
		/// </summary>
		private System.ComponentModel.IContainer components;

		string CurrentComputerName = "";

		private System.Windows.Forms.Panel panelTree;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label lblDirectory;
		private System.Windows.Forms.Panel panelUsers;
		/// <summary>
		/// Grid for the available users; the constructor sets the titles of its name and email
		/// columns and the image viewer of its image column.
		/// </summary>
		private Xceed.Grid.GridControl gridAvailUsers;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colAvailEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Panel panelButtonsSep1;
		/// <summary>
		/// Grid for the selected users; it gets the same column title keys as the available grid,
		/// so the matching columns read the same in both.
		/// </summary>
		private Xceed.Grid.GridControl gridSelUsers;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.Column colSelEmail;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private System.Windows.Forms.Panel panelSelUsers;
		private System.Windows.Forms.Label lblSelUsers;
		private System.Windows.Forms.Panel panelAvailUsers;
		private System.Windows.Forms.Label lblAvailUsers;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;

		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colAvailType;
		private Xceed.Grid.Column colAvailPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colAvailDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Column colSelType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.Column colSelPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRow1column11;
		private Xceed.Grid.Column colSelDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Column colAvailManagerName;
		private Xceed.Grid.Column colAvailManEmail;
		private Xceed.Grid.Column colSelManName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRow1column13;
		private Xceed.Grid.Column colSelManEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column14;
		private Xceed.Grid.DataCell celldataRow1column14;
		private System.Windows.Forms.Panel panelComputer;
		/// <summary>
		/// Init sets either this button or radioDC from the USE_DEFAULT_DC item.
		/// </summary>
		private System.Windows.Forms.RadioButton radioDefaultDC;
		private System.Windows.Forms.RadioButton radioDC;
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private Xceed.Grid.Column colAvailComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
		private Xceed.Grid.DataCell celldataRowTemplate1column18;
		private Xceed.Grid.Column colSelComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column15;
		private Xceed.Grid.DataCell celldataRow1column15;
		private Xceed.Grid.Column colAvailJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
		private Xceed.Grid.DataCell celldataRowTemplate1column19;
		private Xceed.Grid.Column colSelJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
		private Xceed.Grid.DataCell celldataRow1column16;
		private Xceed.Grid.Column colAvailMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
		private Xceed.Grid.DataCell celldataRowTemplate1column110;
		private Xceed.Grid.Column colAvailAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column111;
		private Xceed.Grid.DataCell celldataRowTemplate1column111;
		private Xceed.Grid.Column colSelMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column17;
		private Xceed.Grid.DataCell celldataRow1column17;
		private Xceed.Grid.Column colSelAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column18;
		private Xceed.Grid.DataCell celldataRow1column18;
		private Xceed.Grid.Column colAvailMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column112;
		private Xceed.Grid.DataCell celldataRowTemplate1column112;
		private Xceed.Grid.Column colSelMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column19;
		private Xceed.Grid.DataCell celldataRow1column19;
		private Xceed.Grid.Column colAvailOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column113;
		private Xceed.Grid.DataCell celldataRowTemplate1column113;
		private Xceed.Grid.Column colSelOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column110;
		private Xceed.Grid.DataCell celldataRow1column110;
		/// <summary>
		/// Init sets either this button or radioOnlyUsers from the ALL_USERS item.
		/// </summary>
		private System.Windows.Forms.RadioButton radioAllUsers;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton radioOnlyUsers;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelQueryLeft;
		private System.Windows.Forms.Panel panelUserOptions99;
		private System.Windows.Forms.Panel panelQuery99;
		private System.Windows.Forms.Panel panel99;
		/// <summary>
		/// Init fills this box from the DC item only when radioDC is chosen; when the default
		/// controller is chosen, the box keeps whatever text it already had.
		/// </summary>
		private Xceed.Editors.WinTextBox txtDC;
		private Xceed.Editors.WinButton btnDC;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panelQueryFilter;
		private System.Windows.Forms.Panel panelSearchRoot;
		private Xceed.Editors.WinTextBox txtQueryFilter;
		private Xceed.Editors.WinTextBox txtSearchRoot;
		private Xceed.Editors.WinButton btnSearchRoot;
		private Xceed.Editors.WinCheckBox chkResolveGroups;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private Xceed.Grid.Editors.TextEditor textEditor6;
		private Xceed.Grid.Editors.TextEditor textEditor7;
		private Xceed.Grid.Editors.TextEditor textEditor8;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor9;
		private Xceed.Grid.Editors.TextEditor textEditor10;
		private Xceed.Grid.Editors.TextEditor textEditor11;
		private Xceed.Grid.Editors.TextEditor textEditor12;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor13;
		private Xceed.Grid.Editors.TextEditor textEditor14;
		private Xceed.Grid.Editors.TextEditor textEditor15;
		private Xceed.Grid.Editors.TextEditor textEditor16;
		private Xceed.Grid.Editors.TextEditor textEditor17;
		private Xceed.Grid.Editors.TextEditor textEditor18;
		private Xceed.Grid.Editors.TextEditor textEditor19;
		private Xceed.Grid.Editors.TextEditor textEditor20;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor21;
		private Xceed.Grid.Editors.TextEditor textEditor22;
		private Xceed.Grid.Editors.TextEditor textEditor23;
		private Xceed.Grid.Editors.TextEditor textEditor24;
		/// <summary>
		/// Image source for the ImageViewer on the image column of both grids, so both grids draw
		/// their row images from one list.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Editors.WinButton btnDelOne;
		private Xceed.Editors.WinButton btnAddOne;
		private Xceed.Editors.WinCheckBox chkQuery;
		private Xceed.Editors.WinCheckBox chkSearchRoot;
		private System.Windows.Forms.ImageList imagelistTreeview;
		/// <summary>
		/// Used only as an image source: Init always returns this image as PropertiesImage, and
		/// returns it as WizardImage outside the configuration wizard.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Returned by Init as WizardImage when the CONFIG_WIZARD item is true.
		/// </summary>
		private System.Windows.Forms.PictureBox picConfig;
		private Xceed.Grid.Column colPriGroupId;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column114;
		private Xceed.Grid.DataCell celldataRowTemplate1column114;
		private Xceed.Grid.Column colSelPriGroupId;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column111;
		private Xceed.Grid.DataCell celldataRow1column111;




		public ucImportStep2_AD()
		{
			// If any step here throws, the dialog is shown and the constructor still returns, so
			// later text and viewer assignments may not have run.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Runs after InitializeComponent because it acts on the child controls that
				// InitializeComponent creates.
				ResourceUtils.UpdateFont(this);
				// Loads sizes keyed by the executing assembly; Dispose saves them back with the
				// same assembly, so a size the user changes persists between uses of the page.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);


				//
				// Updates text for all controls
				//
				radioDefaultDC.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIODEFAULTDC");
				// Each caption comes from a resource key, so all visible text follows the loaded
				// resources rather than the designer values.
				radioDC.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIOUSEDC");
				radioAllUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIOALLUSERS");
				chkQuery.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLFILTER");
				chkSearchRoot.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLSEARCHROOT");
				btnSearchRoot.Text = ResourceUtils.GetString("BTN_BROWSE");
				radioOnlyUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIOONLYUSERS");
				lblDirectory.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLAD");
				lblAvailUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLAVAILABLEUSERS");
				lblSelUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLSELECTEDUSERS");

				// The image column shows a picture chosen from imagelistItems in place of its raw
				// value; each grid gets its own viewer instance over the same list.
				colAvailImage.CellViewer = new ImageViewer(imagelistItems);

				colAvailName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLNAME");
				colAvailEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLEMAIL");

				colSelImage.CellViewer = new ImageViewer(imagelistItems);

				colSelName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLNAME");
				colSelEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLEMAIL");

				// The buttons use shared keys (BTN_ADDONE, BTN_REMOVEONE) rather than keys
				// specific to this page.
				chkResolveGroups.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_CHKRESOLVE");
				btnAddOne.Text = ResourceUtils.GetString("BTN_ADDONE");
				btnDelOne.Text = ResourceUtils.GetString("BTN_REMOVEONE");
			}
			catch (Exception exc) 
			{
				// Uses the one-argument form of frmException, while Init and Dispose also pass
				// base.Folder.Component.
				frmException frm = new frmException(exc);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try 
			{
				// Sizes are saved and components released only on an explicit Dispose (disposing
				// true), not from a finalizer.
				if( disposing )
				{
					// Saved before the components are disposed and before base.Dispose, while the
					// controls still hold their sizes.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				// Placed inside the try, so a failure in base disposal also goes to the dialog
				// rather than propagating.
				base.Dispose( disposing );
			}
			catch (Exception exc) 
			{
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Every out parameter is assigned before the try block, so they all have values even when
		/// restoring the controls below throws and the catch returns normally.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount,  out bool EnableBack, out bool EnableNext)
		{
			// CONFIG_WIZARD defaults to false; when true the step values are -1 and 0, otherwise
			// the page reports itself as step 2 of 2.
			if (base.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false)) 
			{
				StepIndex = -1;
				StepCount = 0;
			}
			else
			{
				StepIndex = 2;
				StepCount = 2;
			}

			Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_TITLEDESC");
			// This page supplies no information text.
			InformationText = "";
		
			// The same CONFIG_WIZARD item is read again to choose the header image: picConfig when
			// it is true, picCaption otherwise.
			if (base.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false)) 
			{
				WizardImage = picConfig.Image;
			}
			else
			{
				WizardImage = picCaption.Image;
			}
			// PropertiesImage is picCaption in both modes.
			PropertiesImage = picCaption.Image;

			// Back is always disabled and Next always enabled, whatever the stored values are.
			EnableBack = false;
			EnableNext = true;

			// Only the restoring of control state is guarded; a failure here shows the dialog but
			// leaves the out values already set.
			try 
			{
				// USE_DEFAULT_DC defaults to true, so with no stored value the default controller
				// option is selected and txtDC is left untouched.
				if (base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", true)) 
				{
					radioDefaultDC.Checked = true;
				}
				else
				{
					radioDC.Checked = true;
					// A missing DC item gives an empty string, so choosing an explicit controller
					// with no stored name leaves the box empty.
					this.txtDC.Text = base.ItemDataList.GetItemValueStr("DC", "");
				}

				// ALL_USERS defaults to true; a stored false selects radioOnlyUsers instead.
				if (base.ItemDataList.GetItemValueBool("ALL_USERS", true)) 
				{
					radioAllUsers.Checked = true;
				}
				else
				{
					radioOnlyUsers.Checked = true;
				}

			}
			catch (Exception exc) 
			{
				// Unlike the constructor's handler, this one passes base.Folder.Component to the
				// dialog along with the exception.
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
		}

	


	}
}
