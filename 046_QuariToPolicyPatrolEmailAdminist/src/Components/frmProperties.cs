/*
 * Shows a modal properties dialog that hosts a set of BaseUCWizard pages, lists them in an
 * owner-drawn list box on the left, and shows one page at a time in panelData. The constructor
 * passes the pages to UpdatePages. UpdatePages first loads every page's data for the item and only
 * then calls Init on each page, collecting titles, descriptions and information texts into arrays
 * indexed like the list. Choosing a list entry validates the page being left and shows the chosen
 * one. OK validates every page, then saves every page, and closes with DialogResult.OK only when
 * all of them succeed. The window size is loaded in the constructor and saved in Dispose under a
 * key built from the component's descriptor filename and the first page's name.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Xceed.Editors;

	using QuariTo.PolicyPatrol.Email.Administration.Utils;

	//	this class is the properties dialog !
	public class frmProperties : System.Windows.Forms.Form
	{
		#region COMPONENT DESIGNER BLOCK...

		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelClient;
		private System.ComponentModel.IContainer components;

		#endregion COMPONENT DESIGNER BLOCK... 

		#region Fields...

		private Xceed.Editors.WinPanel panelData;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinPanel panelDataClient;
		private System.Windows.Forms.Splitter splitterLeft;
		/// <summary>
		/// Exposed through DescriptionControl so callers can fill the description box below the
		/// page area.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.resHotTrack txtDataDesc;
		private Xceed.Editors.WinPanel panelDataLeft;
		private Xceed.SmartUI.Controls.ToolBar.Tool tool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool tool2;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool checkTool4;
		/// <summary>
		/// Item i of this list, PageIndex[i], PageTitleDesc[i], InformationText[i] and
		/// panelData.Controls[i] all refer to the same page, because UpdatePages adds pages to each
		/// in the same order; btnOK_Click and btnHelp_Click rely on this.
		/// </summary>
		private System.Windows.Forms.ListBox listboxPages;
		private System.Windows.Forms.ImageList imagelistPages;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Splitter splitterDataWindow2;
		private System.Windows.Forms.Panel panelInformation;
		private System.Windows.Forms.Splitter splitterDataWindow1;
		private System.Windows.Forms.PictureBox picInformation;
		private System.Windows.Forms.RichTextBox txtInformation;
		private Xceed.Editors.WinPanel panelInformationClient;
		private System.Windows.Forms.Label lblDataDesc;
		private Xceed.Editors.WinPanel panelDataBottom;
		private Xceed.Editors.WinPanel panelDataBottom2;
		private System.Windows.Forms.Label lblKoord;

		//
		private PP_ItemDataList ItemDataList = null;
		/// <summary>
		/// Folder and ItemDataList are handed to every page in UpdatePages, so all pages read and
		/// write the same item data list.
		/// </summary>
		private PP_Folder Folder = null;
		private string ItemIdentifier =	"";

		//
		private BaseUCWizard previousStep = null;

		//
		private Control[] PageIndex = null;
		private string[] PageTitleDesc = null;
		private string[] InformationText = null;

		private System.Windows.Forms.Label lblID;
		private System.Drawing.Size MinPageSize;

		#endregion Fields

		#region Constructor...

		//	IsValid returns false when a page could not load its data; the form is then not shown...
		public frmProperties(Control[] pages, PP_Folder Folder, System.Drawing.Size MinimumPropertiesSize, bool ShowDescription, string ItemID, string FormCaption, string TitleCaption, string TitleDesc, string TitleDataDesc, string AdditionalInfo, PP_ItemDataList ItemDataList, out bool IsValid)
		{

			// Set first so it stays false when any step below throws and the exception dialog is
			// shown instead.
			IsValid = false;

			try
			{

				InitializeComponent();
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

				//
				this.Text = FormCaption;
				this.lblTitle.Text = TitleCaption;
				this.lblTitleDesc.Text = TitleDesc;
				this.lblDataDesc.Text = TitleDataDesc;
				this.btnOK.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_HELP");

				//
				this.Folder = Folder;
				this.ItemIdentifier = ItemID;
				// A null list is replaced by an empty one so the pages always get a list to share;
				// ADDITIONALINFO stored here is read back by btnHelp_Click.
				this.ItemDataList = (ItemDataList != null ? ItemDataList : new PP_ItemDataList());
				this.ItemDataList.UpdateItem("ADDITIONALINFO", AdditionalInfo);
				// Goes through the property setter, which also shows or hides the description
				// splitter and restacks the docked panels.
				this.ShowDescription = ShowDescription;

				//	size: the stored size of this page set replaces the minimum...
				this.MinPageSize = MinimumPropertiesSize;
				this.MinimumSize = MinimumPropertiesSize;
				this.Size = MinimumPropertiesSize;
				if (pages.Length > 0)
				{
					// The minimum size is applied first, then LoadControlSizeEx gets a key of the
					// descriptor filename plus the first page's name, the same key Dispose saves
					// under; with no pages no lookup is made.
					LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Filename + pages[0].Name, this);
				}

				// UpdatePages decides the result: false when a page's LoadPropertyData fails.
				IsValid = UpdatePages(pages);

			}
			catch (Exception ex)
			{

				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();

			}
		}

		#endregion Constructor

		#region Dispose...

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{

			try
			{

				// The current size is saved under the same key the constructor loads, so the next
				// dialog for this page set can reopen at this size.
				if (disposing)
				{

					//
					LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Filename + this.PageIndex[0].Name, this);

					//	clean up...
					if (components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);

			}
			catch (Exception ex)
			{

				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();

			}
		}

		#endregion Dispose


		#region GetCurrentStep...

		//	return the active step...
		public BaseUCWizard GetCurrentStep()
		{

			// Returns the first visible BaseUCWizard in panelData; since
			// listboxPages_SelectedIndexChanged hides every other page, that is the selected page,
			// and null is returned when none is shown.
			foreach (Control ctrl in this.panelData.Controls)
			{

				if ((ctrl as BaseUCWizard) != null && (ctrl as BaseUCWizard).Visible == true)
				{
					return (BaseUCWizard)ctrl;
				}

			}

			return null;
		}

		#endregion GetCurrentStep...

		#region SetCurrentTabIndex...

		public void SetCurrentTabIndex(int Index)
		{
			// Assigning SelectedIndex raises SelectedIndexChanged, so this runs the same page
			// switch as a click on the list.
			this.listboxPages.SelectedIndex = Index;
		}

		#endregion SetCurrentTabIndex

		#region ShowDescription...
		public bool ShowDescription
		{

			get { return this.panelDataBottom.Visible; }
			set
			{

				// Docking follows z-order from back to front, so bringing these controls to front
				// in this order docks the description panel nearest the bottom edge and lets
				// panelData, brought to front last, fill what is left.
				if (this.panelDataBottom.Visible == false)
				{

					if (value == true)
					{

						this.panelDataBottom.BringToFront();
						this.splitterDataWindow2.BringToFront();
						this.panelInformation.BringToFront();
						this.splitterDataWindow1.BringToFront();
						this.panelData.BringToFront();
					}
				}

				// Only the description panel and its splitter are toggled; the information panel
				// keeps whatever SetInfomation last set.
				this.panelDataBottom.Visible = value;
				this.splitterDataWindow2.Visible = value;

			}
		}

		#endregion ShowDescription...

		#region DescriptionControl...

		public QuariTo.PolicyPatrol.UI.resHotTrack DescriptionControl
		{
			get { return this.txtDataDesc; }
		}

		#endregion DescriptionControl...

		#region SetInfomation...

		public void SetInfomation(string InformationText)
		{

			this.txtInformation.Text = InformationText;
			// Same restacking as ShowDescription in reverse order, so the information panel ends
			// nearest the bottom edge with the description panel above it and panelData still
			// filling the rest.
			if (InformationText.Length > 0)
			{
				this.panelInformation.BringToFront();
				this.splitterDataWindow2.BringToFront();
				this.panelDataBottom.BringToFront();
				this.splitterDataWindow1.BringToFront();
				this.panelData.BringToFront();
			}

			// An empty text hides the information panel and its splitter.
			this.panelInformation.Visible = InformationText.Length > 0;
			this.splitterDataWindow1.Visible = InformationText.Length > 0;
		}

		#endregion SetInformation


		#region listboxPages_DrawItem...
		private void listboxPages_DrawItem(object sender, DrawItemEventArgs e)
		{

			// The list is OwnerDrawFixed with 30-pixel items, so each entry is painted here, its
			// text 2 pixels from the left edge and vertically centred.
			string szText = (sender as ListBox).Items[e.Index].ToString();
			SizeF size = e.Graphics.MeasureString(szText, e.Font);

			//
			Point point = new Point(e.Bounds.X + 2, (e.Bounds.Y + (int)((e.Bounds.Height - size.Height) / 2)));
			// Text that is too wide is cut one character at a time with "..." appended until it
			// fits or nothing is left; for example, if "Recipients" fits only as "Recip...", five
			// passes remove five characters.
			if (point.X + size.Width > e.Bounds.Width)
			{

				string szTry = szText;
				string szCut = "";
				do
				{

					szTry = szTry.Substring(0, szTry.Length - 1);
					szCut = szTry + "...";

					size = e.Graphics.MeasureString(szCut, e.Font);

				} while ((point.X + size.Width) > e.Bounds.Width && szTry.Length > 0);

				szText = szCut;
			}

			//
			e.DrawBackground();

			// A silver line, inset 5 pixels from each side, is drawn along the bottom of each
			// entry to separate the items.
			e.Graphics.DrawLine(new Pen(Color.Silver, 1), (e.Bounds.X + 5), ((e.Bounds.Y) + e.Bounds.Height - 1), (e.Bounds.X + e.Bounds.Width - 5), ((e.Bounds.Y) + e.Bounds.Height - 1));
			e.Graphics.DrawString(szText, e.Font, new SolidBrush(e.ForeColor), point);
			e.DrawFocusRectangle();
		}

		#endregion listboxPages_DrawItem

		#region listboxPages_SizeChanged...
		private void listboxPages_SizeChanged(object sender, System.EventArgs e)
		{
			// The redraw is needed because the truncation in DrawItem depends on the list's
			// current width.
			this.listboxPages.Refresh();
		}

		#endregion listboxPages_SizeChanged

		#region listboxPages_SelectedIndexChanged...
		private void listboxPages_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			try
			{

				// Nothing changes when there is no selection (-1).
				if (this.listboxPages.SelectedIndex != -1)
				{

					//	deactivate the previous page...
					if (this.previousStep != null)
					{
						// The result of ValidateData(false) is ignored, so leaving a page never
						// blocks the switch.
						this.previousStep.ValidateData(false);
					}

					//
					BaseUCWizard ctrl = (BaseUCWizard)this.PageIndex[this.listboxPages.SelectedIndex];
					// Fill docking makes the page take all of panelData; the loop below then hides
					// every other page, which GetCurrentStep relies on.
					ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
					ctrl.Visible = true;

					//
					this.previousStep = ctrl;

					//	set description...
					this.lblTitleDesc.Text = this.PageTitleDesc[this.listboxPages.SelectedIndex];

					//	set information...
					SetInfomation(this.InformationText[this.listboxPages.SelectedIndex]);

					//	make all pages which are not str. requested invisible...
					foreach (Control c in this.panelData.Controls)
					{

						if (c != ctrl)
						{
							c.Visible = false;
						}
					}

				}
			}
			catch (Exception ex)
			{

				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		#endregion listboxPages_SelectedIndexChanged

		#region btnOK_Click...
		private void btnOK_Click(object sender, System.EventArgs e)
		{

			try
			{

				// Input is blocked while checking and saving. It is enabled again when a page fails
				// or an error is thrown, because success closes the form.
				this.panelClient.Enabled = false;

				//	check...
				for (int i = 0; i < this.panelData.Controls.Count; i++)
				{

					// Every page is validated with ValidateData(true) before any is saved; the
					// first failing page is selected so the user sees it, and nothing is saved.
					if (!(this.panelData.Controls[i] as BaseUCWizard).ValidateData(true))
					{

						this.panelClient.Enabled = true;
						this.listboxPages.SelectedIndex = i;
						return;
					}

				}

				//	save...
				for (int i = 0; i < this.panelData.Controls.Count; i++)
				{
					// Saving stops at the first page whose SavePropertyData returns false, after
					// the pages before it have already saved.
					if (!(this.panelData.Controls[i] as BaseUCWizard).SavePropertyData())
					{

						this.panelClient.Enabled = true;
						this.listboxPages.SelectedIndex = i;
						return;
					}
				}

				// 
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();

			}
			catch (Exception ex)
			{

				this.panelClient.Enabled = true;

				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();

			}

		}

		#endregion btnOK_Click

		#region txtInformation_LinkClicked...
		private void txtInformation_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try
			{
				// The link text is passed as the argument to iexplore.exe; any failure to start it
				// is swallowed.
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = "iexplore.exe";
				p.StartInfo.Arguments = e.LinkText;
				p.Start();

			}
			catch
			{
			}

		}

		#endregion txtInformation_LinkClicked

		#region panelData_SizeChanged...
		private void panelData_SizeChanged(object sender, System.EventArgs e)
		{
		}

		#endregion panelData_SizeChanged


		#region UpdatePages...

		/// <summary>
		/// Returns false only when a page's LoadPropertyData fails. Setting SelectedIndex to 0 near
		/// the end shows the first page through listboxPages_SelectedIndexChanged.
		/// </summary>
		private bool UpdatePages(Control[] pages)
		{

			try
			{

				//	prepare...
				this.PageIndex = new Control[pages.Length];
				this.PageTitleDesc = new string[pages.Length];
				this.InformationText = new string[pages.Length];

				//
				this.lblID.Text = "FolderID:" + this.Folder.FolderID.ToString() + " Item ID:" + this.ItemIdentifier;

				//	Step 1: Create all pages, but do not Init them yet - because some pages are dependent upon others...
				for (int i = 0; i < pages.Length; i++)
				{

					// Each page is added hidden to panelData and gets its Folder, the shared
					// ItemDataList and its loaded data, with Loading true meanwhile, before the
					// second pass calls any Init.
					BaseUCWizard ctrl = (BaseUCWizard)pages[i];
					ctrl.Visible = false;
					this.panelData.Controls.Add(ctrl);

					//
					this.PageIndex[i] = ctrl;

					//	load only...
					ctrl.Loading = true;
					ctrl.PropertiesMode = true;
					ctrl.Folder = this.Folder;
					ctrl.ItemDataList = this.ItemDataList;
					if (ctrl.LoadPropertyData(this.ItemIdentifier) == false)
					{
						return false;
					}
					ctrl.Loading = false;

				}

				// 
				for (int i = 0; i < pages.Length; i++)
				{

					BaseUCWizard ctrl = (BaseUCWizard)pages[i];
					ctrl.Loading = true;

					//	create page data...
					string Title2 = "";
					string TitleDesc2 = "";
					string InformationText2 = "";
					Image image = null;
					Image pictureDoc = null;
					int pictureDocOffsetX = 0;
					int pictureDocOffsetY = 0;
					bool pictureDocOption1 = false;
					bool pictureDocOption2 = false;

					// Init returns values through out parameters; only the title, description,
					// information text and list image are used here, and a non-empty Override
					// value on the page wins over each of the first three.
					ctrl.Init(out Title2, out TitleDesc2, out InformationText2, out pictureDoc, out image, out pictureDocOffsetX, out pictureDocOffsetY, out pictureDocOption1, out pictureDocOption2);
					ctrl.Loading = false;

					//
					PageTitleDesc[i] = (ctrl.OverrideTitleDesc.Length > 0 ? ctrl.OverrideTitleDesc : TitleDesc2);
					this.InformationText[i] = (ctrl.OverrrideInformationText.Length > 0 ? ctrl.OverrrideInformationText : InformationText2);

					//	add icon to page list...
					this.imagelistPages.Images.Add(image);
					this.listboxPages.Items.Add(ctrl.OverrideTitle.Length > 0 ? ctrl.OverrideTitle : Title2);

					//	1st page...
					if (i == 0)
					{
						// Only the first page's image replaces the caption picture in the header.
						this.picCaption.Image = image;
					}

				}

				//	set focus...
				this.listboxPages.Focus();

				//
				this.listboxPages.SelectedIndex = 0;

				//	don't show the page selection listbox, when there is only one page to display...
				if (pages.Length == 1)
				{
					// With the left panel hidden, panelData fills the full width.
					this.panelDataLeft.Visible = false;
				}

				//
				this.panelData.Focus();

			}
			catch (Exception ex)
			{

				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();

			}

			//	OK...
			return true;
		}

		#endregion UpdatePages

		#region btnHelp_Click...
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The page is taken from panelData at the list's selected index and passed with the
			// ADDITIONALINFO value stored by the constructor, which defaults to an empty string.
			HelpUtils.ShowWizardHelp((Control)this.panelData.Controls[this.listboxPages.SelectedIndex], Folder.Component, this.ItemDataList.GetItemValueStr("ADDITIONALINFO", ""), this.listboxPages.SelectedIndex);
		}

		#endregion btnHelp_Click


		#region InitializeComponent...
		/// <summary>
		/// Builds the layout: a dark header with the caption picture and two title labels on top,
		/// and a client panel with the page list, page area, and hidden description and information
		/// panels above a button row. Enter triggers OK through AcceptButton; Cancel, also reached
		/// by Esc through CancelButton, closes with DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProperties));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelDataClient = new Xceed.Editors.WinPanel();
			this.panelData = new Xceed.Editors.WinPanel();
			this.splitterDataWindow1 = new System.Windows.Forms.Splitter();
			this.panelDataBottom = new Xceed.Editors.WinPanel();
			this.panelDataBottom2 = new Xceed.Editors.WinPanel();
			this.txtDataDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
			this.lblDataDesc = new System.Windows.Forms.Label();
			this.splitterDataWindow2 = new System.Windows.Forms.Splitter();
			this.panelInformation = new System.Windows.Forms.Panel();
			this.panelInformationClient = new Xceed.Editors.WinPanel();
			this.txtInformation = new System.Windows.Forms.RichTextBox();
			this.picInformation = new System.Windows.Forms.PictureBox();
			this.splitterLeft = new System.Windows.Forms.Splitter();
			this.panelDataLeft = new Xceed.Editors.WinPanel();
			this.listboxPages = new System.Windows.Forms.ListBox();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.lblKoord = new System.Windows.Forms.Label();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.checkTool4 = new Xceed.SmartUI.Controls.ToolBar.CheckTool("checkTool4");
			this.tool1 = new Xceed.SmartUI.Controls.ToolBar.Tool("tool1");
			this.tool2 = new Xceed.SmartUI.Controls.ToolBar.Tool("tool2");
			this.imagelistPages = new System.Windows.Forms.ImageList(this.components);
			this.lblID = new System.Windows.Forms.Label();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelDataClient.SuspendLayout();
			this.panelDataBottom.SuspendLayout();
			this.panelDataBottom2.SuspendLayout();
			this.panelInformation.SuspendLayout();
			this.panelInformationClient.SuspendLayout();
			this.panelDataLeft.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(692, 40);
			this.panelDesc.TabIndex = 3;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(660, 16);
			this.lblTitleDesc.TabIndex = 0;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(660, 20);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(692, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(692, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelDataClient);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(692, 418);
			this.panelClient.TabIndex = 4;
			// 
			// panelDataClient
			// 
			this.panelDataClient.Controls.Add(this.panelData);
			this.panelDataClient.Controls.Add(this.splitterDataWindow1);
			this.panelDataClient.Controls.Add(this.panelDataBottom);
			this.panelDataClient.Controls.Add(this.splitterDataWindow2);
			this.panelDataClient.Controls.Add(this.panelInformation);
			this.panelDataClient.Controls.Add(this.splitterLeft);
			this.panelDataClient.Controls.Add(this.panelDataLeft);
			this.panelDataClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataClient.DockPadding.Bottom = 5;
			this.panelDataClient.Location = new System.Drawing.Point(10, 10);
			this.panelDataClient.Name = "panelDataClient";
			this.panelDataClient.Size = new System.Drawing.Size(672, 379);
			this.panelDataClient.TabIndex = 96;
			this.panelDataClient.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelData
			// 
			this.panelData.AutoScroll = true;
			this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelData.Location = new System.Drawing.Point(128, 0);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size(544, 204);
			this.panelData.TabIndex = 96;
			this.panelData.SizeChanged += new System.EventHandler(this.panelData_SizeChanged);
			// 
			// splitterDataWindow1
			// 
			this.splitterDataWindow1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterDataWindow1.Location = new System.Drawing.Point(128, 204);
			this.splitterDataWindow1.Name = "splitterDataWindow1";
			this.splitterDataWindow1.Size = new System.Drawing.Size(544, 4);
			this.splitterDataWindow1.TabIndex = 101;
			this.splitterDataWindow1.TabStop = false;
			this.splitterDataWindow1.Visible = false;
			// 
			// panelDataBottom
			// 
			this.panelDataBottom.Controls.Add(this.panelDataBottom2);
			this.panelDataBottom.Controls.Add(this.lblDataDesc);
			this.panelDataBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDataBottom.Location = new System.Drawing.Point(128, 208);
			this.panelDataBottom.Name = "panelDataBottom";
			this.panelDataBottom.Size = new System.Drawing.Size(544, 116);
			this.panelDataBottom.TabIndex = 97;
			this.panelDataBottom.Visible = false;
			// 
			// panelDataBottom2
			// 
			this.panelDataBottom2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FlatSingle;
			this.panelDataBottom2.Controls.Add(this.txtDataDesc);
			this.panelDataBottom2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataBottom2.DockPadding.All = 2;
			this.panelDataBottom2.Location = new System.Drawing.Point(0, 16);
			this.panelDataBottom2.Name = "panelDataBottom2";
			this.panelDataBottom2.Size = new System.Drawing.Size(544, 100);
			this.panelDataBottom2.TabIndex = 1;
			// 
			// txtDataDesc
			// 
			this.txtDataDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDataDesc.DetectUrls = false;
			this.txtDataDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDataDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.HLText = "resHotTrack1";
			this.txtDataDesc.Location = new System.Drawing.Point(2, 2);
			this.txtDataDesc.Name = "txtDataDesc";
			this.txtDataDesc.RangeHighlightColor = System.Drawing.SystemColors.WindowText;
			this.txtDataDesc.RangeHighlightFont = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.RangeNotSelColor = System.Drawing.Color.Red;
			this.txtDataDesc.RangeNotSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.RangeSelColor = System.Drawing.Color.Blue;
			this.txtDataDesc.RangeSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.SelectBackground = true;
			this.txtDataDesc.SelectedBackColor = System.Drawing.Color.Silver;
			this.txtDataDesc.Size = new System.Drawing.Size(538, 94);
			this.txtDataDesc.TabIndex = 0;
			this.txtDataDesc.TabStop = false;
			this.txtDataDesc.Text = "resHotTrack1";
			// 
			// lblDataDesc
			// 
			this.lblDataDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDataDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDataDesc.Name = "lblDataDesc";
			this.lblDataDesc.Size = new System.Drawing.Size(544, 16);
			this.lblDataDesc.TabIndex = 2;
			this.lblDataDesc.Text = "description:";
			// 
			// splitterDataWindow2
			// 
			this.splitterDataWindow2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterDataWindow2.Location = new System.Drawing.Point(128, 324);
			this.splitterDataWindow2.Name = "splitterDataWindow2";
			this.splitterDataWindow2.Size = new System.Drawing.Size(544, 4);
			this.splitterDataWindow2.TabIndex = 98;
			this.splitterDataWindow2.TabStop = false;
			this.splitterDataWindow2.Visible = false;
			// 
			// panelInformation
			// 
			this.panelInformation.Controls.Add(this.panelInformationClient);
			this.panelInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelInformation.Location = new System.Drawing.Point(128, 328);
			this.panelInformation.Name = "panelInformation";
			this.panelInformation.Size = new System.Drawing.Size(544, 46);
			this.panelInformation.TabIndex = 100;
			this.panelInformation.Visible = false;
			// 
			// panelInformationClient
			// 
			this.panelInformationClient.BackColor = System.Drawing.SystemColors.Info;
			this.panelInformationClient.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FlatSingle;
			this.panelInformationClient.Controls.Add(this.txtInformation);
			this.panelInformationClient.Controls.Add(this.picInformation);
			this.panelInformationClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelInformationClient.DockPadding.All = 2;
			this.panelInformationClient.Location = new System.Drawing.Point(0, 0);
			this.panelInformationClient.Name = "panelInformationClient";
			this.panelInformationClient.Size = new System.Drawing.Size(544, 46);
			this.panelInformationClient.TabIndex = 0;
			// 
			// txtInformation
			// 
			this.txtInformation.BackColor = System.Drawing.SystemColors.Info;
			this.txtInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtInformation.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtInformation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtInformation.Location = new System.Drawing.Point(22, 2);
			this.txtInformation.Name = "txtInformation";
			this.txtInformation.ReadOnly = true;
			this.txtInformation.Size = new System.Drawing.Size(518, 40);
			this.txtInformation.TabIndex = 1;
			this.txtInformation.TabStop = false;
			this.txtInformation.Text = "";
			this.txtInformation.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtInformation_LinkClicked);
			// 
			// picInformation
			// 
			this.picInformation.Dock = System.Windows.Forms.DockStyle.Left;
			this.picInformation.Image = ((System.Drawing.Image)(resources.GetObject("picInformation.Image")));
			this.picInformation.Location = new System.Drawing.Point(2, 2);
			this.picInformation.Name = "picInformation";
			this.picInformation.Size = new System.Drawing.Size(20, 40);
			this.picInformation.TabIndex = 0;
			this.picInformation.TabStop = false;
			// 
			// splitterLeft
			// 
			this.splitterLeft.Location = new System.Drawing.Point(124, 0);
			this.splitterLeft.MinSize = 100;
			this.splitterLeft.Name = "splitterLeft";
			this.splitterLeft.Size = new System.Drawing.Size(4, 374);
			this.splitterLeft.TabIndex = 99;
			this.splitterLeft.TabStop = false;
			// 
			// panelDataLeft
			// 
			this.panelDataLeft.AutoScroll = true;
			this.panelDataLeft.AutoScrollMinSize = new System.Drawing.Size(50, 100);
			this.panelDataLeft.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FlatSingle;
			this.panelDataLeft.Controls.Add(this.listboxPages);
			this.panelDataLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDataLeft.Location = new System.Drawing.Point(0, 0);
			this.panelDataLeft.Name = "panelDataLeft";
			this.panelDataLeft.Size = new System.Drawing.Size(124, 374);
			this.panelDataLeft.TabIndex = 0;
			// 
			// listboxPages
			// 
			this.listboxPages.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listboxPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listboxPages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listboxPages.ItemHeight = 30;
			this.listboxPages.Location = new System.Drawing.Point(0, 0);
			this.listboxPages.Name = "listboxPages";
			this.listboxPages.Size = new System.Drawing.Size(122, 360);
			this.listboxPages.TabIndex = 0;
			this.listboxPages.SizeChanged += new System.EventHandler(this.listboxPages_SizeChanged);
			this.listboxPages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listboxPages_DrawItem);
			this.listboxPages.SelectedIndexChanged += new System.EventHandler(this.listboxPages_SelectedIndexChanged);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.lblID);
			this.panelButtons.Controls.Add(this.lblKoord);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 389);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(672, 29);
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblKoord
			// 
			this.lblKoord.Location = new System.Drawing.Point(96, 8);
			this.lblKoord.Name = "lblKoord";
			this.lblKoord.Size = new System.Drawing.Size(140, 20);
			this.lblKoord.TabIndex = 6;
			this.lblKoord.Visible = false;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(484, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(576, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(580, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(672, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(672, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// checkTool4
			// 
			this.checkTool4.Grouped = true;
			this.checkTool4.Image = ((System.Drawing.Image)(resources.GetObject("checkTool4.Image")));
			this.checkTool4.Text = "checkTool4";
			// 
			// tool1
			// 
			this.tool1.Text = "tool1";
			// 
			// tool2
			// 
			this.tool2.Text = "tool2";
			// 
			// imagelistPages
			// 
			this.imagelistPages.ImageSize = new System.Drawing.Size(24, 24);
			this.imagelistPages.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(240, 8);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(156, 20);
			this.lblID.TabIndex = 7;
			this.lblID.Visible = false;
			// 
			// frmProperties
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(692, 473);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProperties";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[PROPERTIES CAPTION]";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelDataClient.ResumeLayout(false);
			this.panelDataBottom.ResumeLayout(false);
			this.panelDataBottom2.ResumeLayout(false);
			this.panelInformation.ResumeLayout(false);
			this.panelInformationClient.ResumeLayout(false);
			this.panelDataLeft.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion InitializeComponent
	}
}
