/*
 * A wizard-page user control that shows one user record's name, email and path, lists that user's
 * proxy addresses in a grid, and writes an edited name and email back. The constructor builds the
 * controls, applies the font and stored sizes, and fills the labels. Init describes the page as
 * step 1 of 1, with Back and Next disabled. LoadPropertyData reads the PP4_USERS row and the
 * matching PP4_USERS_PROXY rows by the given identifier, then stores that identifier in
 * ItemDataList under "PKID". SavePropertyData reads "PKID" back to find the row again, so Load has
 * to run before Save.
 */
using System;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Editors;
using Xceed.Grid;
using CodeBase;



namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucStep_User : BaseUCWizard
    {
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it, so it stays
        /// null unless other code sets it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblName;
        private Xceed.Editors.WinTextBox txtName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEmail;
        private Xceed.Editors.WinTextBox txtEmail;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPath;
        private Xceed.Editors.WinTextBox txtPath;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblProxy;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.GridControl gridItems;
        /// <summary>
        /// The grid's only column, keyed "EMAIL", which is the key the row template cell and
        /// LoadPropertyData's cell lookup both use.
        /// </summary>
        private Xceed.Grid.Column colEmail;
        /// <summary>
        /// Hidden picture box whose image Init returns as both the wizard image and the properties
        /// image.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        #region Class Constructor and Disposer

        /// <summary>
        /// InitializeComponent must run first, because the font, size and label calls that follow
        /// act on the controls it creates. Any failure is shown in frmException rather than thrown,
        /// so construction still completes.
        /// </summary>
        public ucStep_User()
        {
            try
            {
                InitializeComponent();

                //Sets the font
                ResourceUtils.UpdateFont((System.Windows.Forms.Control)this);

                //Loads the desired sizes of the controls
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                //Sets defined strings
                lblName.Text = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLNAME");
                lblEmail.Text = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLEMAIL");
                lblPath.Text = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLPATH");
                lblProxy.Text = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLPROXY");
            }
            catch (Exception e)
            {
                //Displays an exception
                frmException frmException = new frmException(e);
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Control sizes are saved before components are disposed, pairing with the LoadControlSize
        /// call in the constructor. Errors are reported with base.Folder.Component as context.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    //Save control sizes
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                //Displays an exception
                frmException frmException = new frmException(e, base.Folder.Component);
                frmException.ShowDialog();
            }
        }

        #endregion


        #region Interface Functions

        /// <summary>
        /// A single-step page: StepIndex and StepCount are both 1, Back and Next are false,
        /// ValidateData always accepts, and GetNextStep returns null. The title reuses the name
        /// label's resource string.
        /// </summary>
        public override void Init(out String Title, out String TitleDesc, out String InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out Int32 StepIndex, out Int32 StepCount, out Boolean EnableBack, out Boolean EnableNext)
        {
            StepIndex = 1;
            StepCount = 1;

            Title = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLNAME");
            TitleDesc = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLTITLEDESC");
            InformationText = "";
            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;
            EnableBack = false;
            EnableNext = false;
        }
        public override Boolean ValidateData(Boolean ShowMessages)
        {
            return true;
        }
        public override BaseUCWizard GetNextStep()
        {
            return null;
        }

        #endregion


        #region Load/Save Data Functions

        /// <summary>
        /// ItemIdentifier must be an integer string, because both seeks convert it with
        /// Convert.ToInt32.
        /// </summary>
        public override Boolean LoadPropertyData(String ItemIdentifier)
        {
            //Loads the user properties

            ProgressFormEx ProgressFormEx = null;
            Data4 codeData = null;
            frmDataError frmDataError = null;
            Field4 fldUID = null;
            Field4 fldTYPE = null;
            Field4 fldNAME = null;
            Field4 fldEMAIL = null;
            Field4 fldPATH = null;
            Data4 codeData2 = null;
            frmDataError frmDataError2 = null;
            Field4 fldEMAIL2 = null;

            DataRow dataRow = null;
            try
            {
                //Starts the progress form for loading
                ProgressFormEx = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                //Opens the needed database(s)
                codeData = new Data4(base.Folder.Component.Computer.Codebase, "PP4_USERS");
                // Open failures are reported through the shared Codebase object's errorCode, not
                // by an exception, so the code checks it after each Data4 constructor.
                if (base.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError = new frmDataError(base.Folder.Component.Computer.Codebase);
                    frmDataError.ShowDialog();
                    frmDataError.Dispose();
                    return false;
                }

                //Maps the needed fields
				fldUID = new Field4(codeData, @"USER_ID");
				fldTYPE = new Field4(codeData, @"TYPE");
				fldNAME = new Field4(codeData, @"NAME");
				fldEMAIL = new Field4(codeData, @"EMAIL");
				fldPATH = new Field4(codeData, @"PATH");

                //Loads the required data
				codeData.select("TAG_PK");
				// seek returns 0 on a match; when no row matches, the text boxes keep whatever
				// they held before.
				if (codeData.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					txtName.TextBoxArea.Text = fldNAME.str();
					txtEmail.TextBoxArea.Text = fldEMAIL.str();
					// An empty stored email locks the box, so such a record cannot be given an
					// email on this page.
					if (fldEMAIL.str().Length == 0) txtEmail.TextBoxArea.ReadOnly = true;
					txtPath.TextBoxArea.Text = fldPATH.str();
				}
				codeData.close();

                //Opens the needed database(s)
                codeData2 = new Data4(base.Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
                if (base.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError2 = new frmDataError(base.Folder.Component.Computer.Codebase);
                    frmDataError2.ShowDialog();
                    frmDataError2.Dispose();
                    return false;
                }

                //Maps the needed fields
				fldEMAIL2 = new Field4(codeData2, @"EMAIL");

                //Loads data from the database
				codeData2.select("TAG_PK");
				// Seek to the first proxy row with this key, then seekNext with the same key walks
				// each further row that shares it. Rows whose deleted() is nonzero are skipped.
				// Each grid row's Tag keeps the record number, and EndEdit commits the new row.
				if (codeData2.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					do
					{
						if (codeData2.deleted() == 0)
						{
							dataRow = gridItems.DataRows.AddNew();
							dataRow.Cells["EMAIL"].Value = fldEMAIL2.str();
							dataRow.Tag = codeData2.recNo();
							dataRow.EndEdit();
						}
					} while (codeData2.seekNext(Convert.ToInt32(ItemIdentifier)) == 0);
				}

                //Updates the dataitem list
                base.ItemDataList.UpdateItem("PKID", ItemIdentifier);

                codeData2.close();

                codeData.close();

                ProgressFormEx.CloseIt();
            }
            catch (Exception e)
            {
                //Displays an exception
                frmException frmException = new frmException(e, base.Folder.Component);
                frmException.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Only PP4_USERS is written: name, email, their hash fields, TYPE and HAS_WLDCRD. The path
        /// box and the proxy grid are not saved.
        /// </summary>
        public override Boolean SavePropertyData()
        {
            //Saves the user properties

            ProgressFormEx ProgressFormEx = null;
            Data4 codeData = null;
            frmDataError frmDataError = null;
            Field4 fldTYPE = null;
            Field4 fldNAME = null;
            Field4 fldNAME_HASH = null;
            Field4 fldNAME_AHASH = null;
            Field4 fldEMAIL = null;
            Field4 fldEMAIL_HASH = null;
            Field4 fldEMAIL_AHSH = null;
            Field4 fldHAS_WLDCRD = null;
            Tag4 ixTAG = null;
            try
            {
                //Starts the progress form for saving
                ProgressFormEx = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                //Opens the needed database(s)
                codeData = new Data4(base.Folder.Component.Computer.Codebase, "PP4_USERS");
                if (base.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError = new frmDataError(base.Folder.Component.Computer.Codebase);
                    frmDataError.ShowDialog();
                    frmDataError.Dispose();
                    return false;
                }

                //Maps the needed fields
				fldTYPE = new Field4(codeData, @"TYPE");
				fldNAME = new Field4(codeData, @"NAME");
				fldNAME_HASH = new Field4(codeData, @"NAME_HASH");
				fldNAME_AHASH = new Field4(codeData, @"NAME_AHASH");
				fldEMAIL = new Field4(codeData, @"EMAIL");
				fldEMAIL_HASH = new Field4(codeData, @"EMAIL_HASH");
				fldEMAIL_AHSH = new Field4(codeData, @"EMAIL_AHSH");
				fldHAS_WLDCRD = new Field4(codeData, @"HAS_WLDCRD");
				// Selecting the TAG_PK tag makes seek search by the key that LoadPropertyData
				// stored as "PKID".
				ixTAG = new Tag4(codeData, "TAG_PK");

                //Saves the data to the database
				codeData.select(ixTAG);
				// When no row matches, nothing is written and the method still returns true.
				if (codeData.seek(base.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
				{
					// The lock covers every field assignment and is released by unlock below, or
					// by the catch block on failure.
					codeData.lockAll();

					// The name is stored as typed, but both hashes come from the lowercased text,
					// so "John" and "JOHN" give the same NAME_HASH and NAME_AHASH.
					fldNAME.assignUnicode(txtName.TextBoxArea.Text);
					fldNAME_HASH.assignInt(txtName.TextBoxArea.Text.ToLower().GetHashCode());
					fldNAME_AHASH.assign(MiscUtils.GetAltHashCode(txtName.TextBoxArea.Text.ToLower()) + "\0");

					// The email is stored lowercased; only the LDAP branch below rewrites it with
					// its original case.
					fldEMAIL.assign(txtEmail.TextBoxArea.Text.ToLower() + "\0");
					fldEMAIL_HASH.assignInt(txtEmail.TextBoxArea.Text.ToLower().GetHashCode());
					fldEMAIL_AHSH.assign(MiscUtils.GetAltHashCode(txtEmail.TextBoxArea.Text.ToLower()) + "\0");
					// The flag is cleared first, so an entry that no longer contains a wildcard
					// ends with HAS_WLDCRD 0.
					fldHAS_WLDCRD.assignInt(0);
					// Rows of TYPE 1, 2 or 3 keep their type. Other rows are reclassified from the
					// email text. No branch resets TYPE, so text that matches none of them keeps
					// the stored TYPE.
					if (fldTYPE.getInt() != 1 && fldTYPE.getInt() != 2 && fldTYPE.getInt() != 3)
					{
						//Check for LDAP or wildcard
						if (txtEmail.TextBoxArea.Text.ToUpper().StartsWith("<LDAP://"))
						{
							fldHAS_WLDCRD.assignInt(1);
							fldTYPE.assignInt(8);
							fldEMAIL.assign(txtEmail.TextBoxArea.Text.ToString() + "\0");
						}
						else if (txtEmail.TextBoxArea.Text.Equals("<>"))
						{
							// Only the exact text "<>" matches; it sets TYPE 7 and leaves
							// HAS_WLDCRD at 0.
							fldTYPE.assignInt(7);
						}
						else if (txtEmail.TextBoxArea.Text.IndexOf("*") != -1 || txtEmail.TextBoxArea.Text.IndexOf("?") != -1)
						{
							// Any "*" or "?" counts as a wildcard. For example, "*@example.com"
							// gives TYPE 9 and HAS_WLDCRD 1.
							fldHAS_WLDCRD.assignInt(1);
							fldTYPE.assignInt(9);
						}
					}

					codeData.unlock();
				}


                //close database
                codeData.close();

                ProgressFormEx.CloseIt();
            }
            catch (Exception e)
            {
                // codeData is non-null only once the Data4 constructor has returned, so the unlock
                // and close run only after the table was opened. Unlike LoadPropertyData, this
                // path returns false.
                if (codeData != null)
                {
                    codeData.unlock();
                    codeData.close();
                }
                if (ProgressFormEx != null)
                {
                    ProgressFormEx.CloseIt();
                }
                //Displays an exception
                frmException frmException = new frmException(e, base.Folder.Component);
                frmException.ShowDialog();
                return false;
            }

            return true;
        }

        #endregion

		private void gridItems_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the single column 20 pixels narrower than the grid; for example, a grid 442
			// wide gives a column 422 wide.
			colEmail.Width = gridItems.Width - 20;
		}

	    #region Component Designer generated code
	    /// <summary>
	    /// Top-docked controls stack in reverse of their Controls.Add order, so lblName, added
	    /// last, sits at the top and winPanel1 fills the space below lblProxy. With SelectionMode
	    /// None, AllowCellNavigation false and the header row hidden, the grid only displays
	    /// addresses.
	    /// </summary>
	    private void InitializeComponent() 
	    {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ucStep_User ) );
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new Xceed.Editors.WinTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new Xceed.Editors.WinTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblPath = new System.Windows.Forms.Label();
			this.txtPath = new Xceed.Editors.WinTextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblProxy = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colEmail = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblName.Location = new System.Drawing.Point( 0, 0 );
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size( 444, 16 );
			this.lblName.TabIndex = 17;
			this.lblName.Text = "name:";
			// 
			// txtName
			// 
			this.txtName.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                               this.txtName.TextBoxArea} );
			this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtName.DropDownButton = null;
			this.txtName.Location = new System.Drawing.Point( 0, 16 );
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size( 444, 20 );
			this.txtName.TabIndex = 18;
			// 
			// txtName.TextBoxArea
			// 
			this.txtName.TextBoxArea.Name = "";
			this.txtName.TextBoxArea.SelectOnFocus = true;
			this.txtName.TextBoxArea.TabIndex = 0;
			this.txtName.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point( 0, 36 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 444, 4 );
			this.panel1.TabIndex = 19;
			// 
			// lblEmail
			// 
			this.lblEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblEmail.Location = new System.Drawing.Point( 0, 40 );
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size( 444, 16 );
			this.lblEmail.TabIndex = 20;
			this.lblEmail.Text = "email:";
			// 
			// txtEmail
			// 
			this.txtEmail.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                                this.txtEmail.TextBoxArea} );
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtEmail.DropDownButton = null;
			this.txtEmail.Location = new System.Drawing.Point( 0, 56 );
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size( 444, 20 );
			this.txtEmail.TabIndex = 21;
			// 
			// txtEmail.TextBoxArea
			// 
			this.txtEmail.TextBoxArea.Name = "";
			this.txtEmail.TextBoxArea.SelectOnFocus = true;
			this.txtEmail.TextBoxArea.TabIndex = 0;
			this.txtEmail.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point( 0, 76 );
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size( 444, 4 );
			this.panel2.TabIndex = 22;
			// 
			// lblPath
			// 
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPath.Location = new System.Drawing.Point( 0, 80 );
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size( 444, 16 );
			this.lblPath.TabIndex = 23;
			this.lblPath.Text = "path:";
			// 
			// txtPath
			// 
			this.txtPath.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                               this.txtPath.TextBoxArea} );
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPath.DropDownButton = null;
			this.txtPath.Location = new System.Drawing.Point( 0, 96 );
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size( 444, 20 );
			this.txtPath.TabIndex = 24;
			// 
			// txtPath.TextBoxArea
			// 
			this.txtPath.TextBoxArea.Name = "";
			this.txtPath.TextBoxArea.ReadOnly = true;
			this.txtPath.TextBoxArea.SelectOnFocus = true;
			this.txtPath.TextBoxArea.TabIndex = 0;
			this.txtPath.TextBoxArea.TabStop = false;
			this.txtPath.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point( 0, 116 );
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size( 444, 4 );
			this.panel3.TabIndex = 25;
			// 
			// lblProxy
			// 
			this.lblProxy.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProxy.Location = new System.Drawing.Point( 0, 120 );
			this.lblProxy.Name = "lblProxy";
			this.lblProxy.Size = new System.Drawing.Size( 444, 16 );
			this.lblProxy.TabIndex = 26;
			this.lblProxy.Text = "proxy addresses:";
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.AddRange( new Xceed.Grid.Column[] {
                                                                     this.colEmail} );
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// 
			// 
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.AddRange( new Xceed.Grid.Row[] {
                                                                          this.columnManagerRow1} );
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.HideSelection = true;
			this.gridItems.Location = new System.Drawing.Point( 0, 0 );
			this.gridItems.Name = "gridItems";
			// 
			// 
			// 
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size( 442, 190 );
			this.gridItems.TabIndex = 27;
			this.gridItems.TabStop = false;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SizeChanged += new System.EventHandler( this.gridItems_SizeChanged );
			// 
			// colEmail
			// 
			this.colEmail.VisibleIndex = 0;
			this.colEmail.Width = 275;
			this.colEmail.Initialize( "EMAIL", typeof( string ) );
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.AddRange( new Xceed.Grid.Cell[] {
                                                                        this.celldataRowTemplate1column1} );
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize( "EMAIL" );
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.AddRange( new Xceed.Grid.Cell[] {
                                                                         this.cellcolumnManagerRow1column1} );
			this.columnManagerRow1.Visible = false;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize( "EMAIL" );
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Office2003;
			this.winPanel1.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                                 this.gridItems} );
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point( 0, 136 );
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size( 444, 192 );
			this.winPanel1.TabIndex = 28;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// picCaption
			// 
			this.picCaption.Image = ( (System.Drawing.Image)( resources.GetObject( "picCaption.Image" ) ) );
			this.picCaption.Location = new System.Drawing.Point( 408, -8 );
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size( 28, 32 );
			this.picCaption.TabIndex = 29;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_User
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add( this.picCaption );
			this.Controls.Add( this.winPanel1 );
			this.Controls.Add( this.lblProxy );
			this.Controls.Add( this.panel3 );
			this.Controls.Add( this.txtPath );
			this.Controls.Add( this.lblPath );
			this.Controls.Add( this.panel2 );
			this.Controls.Add( this.txtEmail );
			this.Controls.Add( this.lblEmail );
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.txtName );
			this.Controls.Add( this.lblName );
			this.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Name = "ucStep_User";
			this.Size = new System.Drawing.Size( 444, 328 );
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
    }
}
