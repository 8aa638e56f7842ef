/*
 * A wizard step user control that lets the user either exclude all internal IP addresses from
 * anti-spam checking or list the addresses and ranges to check in a two-column grid.
 * LoadPropertyData reads the PP4_EXCLUDEIP table into the grid and picks a radio button by whether
 * any rows came back. ValidateData checks the grid cells. SavePropertyData empties the table and
 * rewrites it from the grid only when the list option is checked. Both radio buttons share one
 * handler that enables or greys the grid, and the insertion row refuses entries without a start
 * address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step that configures the internal IP addresses to anti-spam check.
	/// </summary>
	public class ucStep_ConfigExcludeIP : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Columns are keyed "IP_START" and "IP_END" and typed string; every method below reads
		/// cells by these keys.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colIPStart;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colIPEnd;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		/// <summary>
		/// The row for typing new entries; insertionRow1_EndingEdit decides whether a typed entry
		/// is committed as a data row.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_START;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_END;
		private System.Windows.Forms.RadioButton radioNoInternal;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private System.Windows.Forms.RadioButton radioFollowingInternal;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The designer texts are replaced by localized strings only after layout and font are
		/// applied; an exception stops the remaining steps and is shown in a dialog.
		/// </summary>
		public ucStep_ConfigExcludeIP()
		{
			try
			{
				InitializeComponent();

				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont( this );

				// Pairs with SaveControlSize in Dispose, so a stored size from an earlier instance
				// is applied here.
				LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );
				
				//Language Support
				this.radioNoInternal.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_RADIODONTCHECKINTERNALIP" );
				this.radioFollowingInternal.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_RADIOCHECKFOLLOWINGINTERNALIPS" );	
				this.colIPStart.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_COLIPSTART" );
				this.colIPEnd.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_COLIPEND" );
			}
			catch ( Exception ex )
			{
				frmException exform = new frmException( ex );
				exform.ShowDialog();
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
					// Runs only on explicit disposal and before components are released, storing
					// the size for the next LoadControlSize.
					LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );
					if (components != null) 
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch ( Exception ex )
			{
				frmException exform = new frmException( ex, Folder.Component );
				exform.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Both radio buttons wire CheckedChanged to radioNoInternal_CheckedChanged, and the grid
		/// sits inside winPanel1, indented by the empty panel1.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ConfigExcludeIP));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colIPStart = new Xceed.Grid.Column();
			this.colIPEnd = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1IP_END = new Xceed.Grid.InsertionCell();
			this.radioNoInternal = new System.Windows.Forms.RadioButton();
			this.radioFollowingInternal = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(372, 12);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.AddRange(new Xceed.Grid.Column[] {
																this.colIPStart,
																this.colIPEnd});
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
																		this.columnManagerRow1});
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.HeaderRows.AddRange(new Xceed.Grid.Row[] {
																	this.insertionRow1});
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(462, 238);
			this.gridItems.TabIndex = 9;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colIPStart
			// 
			this.colIPStart.VisibleIndex = 0;
			this.colIPStart.Width = 120;
			this.colIPStart.Initialize("IP_START", typeof(string));
			// 
			// colIPEnd
			// 
			this.colIPEnd.VisibleIndex = 1;
			this.colIPEnd.Width = 120;
			this.colIPEnd.Initialize("IP_END", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.AddRange(new Xceed.Grid.DataCell[] {
																	   this.celldataRowTemplate1column1,
																	   this.celldataRowTemplate1column11});
			this.celldataRowTemplate1column1.Initialize("IP_START");
			this.celldataRowTemplate1column11.Initialize("IP_END");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.AddRange(new Xceed.Grid.ColumnManagerCell[] {
																				 this.cellcolumnManagerRow1column1,
																				 this.cellcolumnManagerRow1column11});
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IP_START");
			this.cellcolumnManagerRow1column11.Initialize("IP_END");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.AddRange(new Xceed.Grid.InsertionCell[] {
																		 this.cellinsertionRow1IP_START,
																		 this.cellinsertionRow1IP_END});
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1IP_START.Initialize("IP_START");
			this.cellinsertionRow1IP_END.Initialize("IP_END");
			// 
			// radioNoInternal
			// 
			this.radioNoInternal.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoInternal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoInternal.Location = new System.Drawing.Point(0, 0);
			this.radioNoInternal.Name = "radioNoInternal";
			this.radioNoInternal.Size = new System.Drawing.Size(480, 20);
			this.radioNoInternal.TabIndex = 10;
			this.radioNoInternal.Text = "Do not anti-spam check any internal IP addresses";
			this.radioNoInternal.CheckedChanged += new System.EventHandler(this.radioNoInternal_CheckedChanged);
			// 
			// radioFollowingInternal
			// 
			this.radioFollowingInternal.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioFollowingInternal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioFollowingInternal.Location = new System.Drawing.Point(0, 20);
			this.radioFollowingInternal.Name = "radioFollowingInternal";
			this.radioFollowingInternal.Size = new System.Drawing.Size(480, 20);
			this.radioFollowingInternal.TabIndex = 11;
			this.radioFollowingInternal.Text = "Anti-spam check the following internal IP addresses:";
			this.radioFollowingInternal.CheckedChanged += new System.EventHandler(this.radioNoInternal_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(16, 240);
			this.panel1.TabIndex = 12;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedDouble;
			this.winPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																			   this.gridItems});
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(16, 40);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(464, 240);
			this.winPanel1.TabIndex = 13;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// textEditor1
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor2
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// ucStep_ConfigExcludeIP
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	 this.picCaption,
																	 this.winPanel1,
																	 this.panel1,
																	 this.radioFollowingInternal,
																	 this.radioNoInternal});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_ConfigExcludeIP";
			this.Size = new System.Drawing.Size(480, 280);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		public override void Init( out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext )
		{
			// Index 1 of 1, so this control is the wizard's only step; the hidden picCaption image
			// supplies both images.
			StepIndex = 1;
			StepCount = 1;
			Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_TITLE" );
			TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_TITLEDESC" );
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;
		}
		public override bool ValidateData( bool ShowMessages )
		{
			try
			{
				//Accept the item that is still being entered in the insertion row.
				if ( this.insertionRow1.IsBeingEdited )
				{
					// EndEdit runs the EndingEdit handler, which cancels when the start cell is
					// empty, so a blank pending entry never reaches the loop.
					this.insertionRow1.EndEdit();
				}
				
				foreach ( Xceed.Grid.DataRow dr in this.gridItems.DataRows )
				{
					if ( dr.Cells[ "IP_START" ].Value.ToString().Length > 0 && !MiscUtils.IsValidIPAddress( dr.Cells[ "IP_START" ].Value.ToString() ) )
					{
						if ( ShowMessages )
							MessageBox.Show( this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_VALIDATION_IPINVALID", dr.Cells[ "IP_START" ].Value.ToString() ), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "MSGBOX_INFORMATION_CAPTION" ), MessageBoxButtons.OK, MessageBoxIcon.Information );
						// Returns false whether or not a message was shown, so ShowMessages false
						// gives a silent check.
						return false;
					}

					if ( dr.Cells[ "IP_END" ].Value.ToString().Length > 0 && !MiscUtils.IsValidIPAddress( dr.Cells[ "IP_END" ].Value.ToString() ) )
					{
						if ( ShowMessages )
							MessageBox.Show( this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_ANTISPAM_TASKPAD_EXCLUSIONS_INTIP_VALIDATION_IPINVALID", dr.Cells[ "IP_END" ].Value.ToString() ), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "MSGBOX_INFORMATION_CAPTION" ), MessageBoxButtons.OK, MessageBoxIcon.Information );
						return false;
					}
				}
			}
			catch ( Exception ex )
			{
				frmException exform = new frmException( ex, Folder.Component );
				exform.ShowDialog();
			}
			return true;
		}
		public override bool LoadPropertyData( string ItemIdentifier )
		{
		
			try
			{
				Data4 db = new Data4( Folder.Component.Computer.Codebase, "PP4_EXCLUDEIP" );
				// The CodeBase library reports an open failure through the shared errorCode, so it
				// is tested right after the constructor.
				if ( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError errform = new frmDataError( Folder.Component.Computer.Codebase );
					errform.ShowDialog();
					errform.Dispose();
					return false;
				}
				Field4 fldIPStart = new Field4( db, "START" );
				Field4 fldIPStartHelp = new Field4( db, "START_HELP" );

				Field4 fldIPEnd = new Field4( db, "END" );
				Field4 fldIPEndHelp = new Field4( db, "END_HELP" );
		
				Field4 fldIsRange = new Field4( db, "IS_RANGE" );
				
				db.top();
				while ( db.eof() == 0 )
				{
					// Each record becomes one committed grid row; END is blank for a single
					// address, as SavePropertyData writes it.
					Xceed.Grid.DataRow dr = this.gridItems.DataRows.AddNew();
					dr.Cells[ "IP_START" ].Value = fldIPStart.str();
					dr.Cells[ "IP_END" ].Value = fldIPEnd.str();
					dr.EndEdit();
					// Advances one record per pass until eof returns non-zero.
					db.skip(1);
				}
				db.close();
				// An empty table means the no-checking option. Setting Checked fires the shared
				// handler, which enables or greys the grid.
				if ( this.gridItems.DataRows.Count == 0 )
				{
					this.radioNoInternal.Checked = true;
				}
				else
				{
					this.radioFollowingInternal.Checked = true;
				}
				// Creation and last-modified values come from system parameters; dates fall back
				// to "" and users to the localized unknown text. SavePropertyData updates only the
				// LM pair.
				this.ItemDataList.UpdateItem( "C_DATE", DataUtils.GetSystemParameter( Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDEOPT_CDATE" , "" ) );
				this.ItemDataList.UpdateItem( "C_USER", DataUtils.GetSystemParameter( Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDEOPT_CUSER" , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "ALLFORMS_DESC_UNKKNOWN" ) ) );
				this.ItemDataList.UpdateItem( "LM_DATE", DataUtils.GetSystemParameter( Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDEOPT_LMDATE" , "" ) );
				this.ItemDataList.UpdateItem( "LM_USER", DataUtils.GetSystemParameter( Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDEOPT_LMUSER" , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "ALLFORMS_DESC_UNKKNOWN" ) ) );
			}
			catch ( Exception ex )
			{
				frmException exform = new frmException( ex, Folder.Component );
				exform.ShowDialog();
				return false;
			}
			return true;
		}
		public override bool SavePropertyData()
		{
		
			try
			{
				//Record the last modification first.
				DataUtils.SetSystemParameter( Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDEOPT_LMDATE", System.DateTime.Now.ToString( "yyyyMMddHHmmss" ) );
				// The stamp is written before the table is opened, so it is stored even if the
				// open fails below.
				DataUtils.SetSystemParameter( Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDEOPT_LMUSER" , Folder.Component.Computer.User.Username );

				//Save settings
				Data4 db = new Data4( Folder.Component.Computer.Codebase, "PP4_EXCLUDEIP" );
				if ( Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError errform = new frmDataError( Folder.Component.Computer.Codebase );
					errform.ShowDialog();
					errform.Dispose();
					return false;
				}
				Field4 fldIPStart = new Field4( db, "START" );
				Field4 fldIPStartHelp = new Field4( db, "START_HELP" );

				Field4 fldIPEnd = new Field4( db, "END" );
				Field4 fldIPEndHelp = new Field4( db, "END_HELP" );
		
				Field4 fldIsRange = new Field4( db, "IS_RANGE" );

				
				// The whole table is locked and zap deletes every record, so the grid fully
				// replaces the stored list; with radioNoInternal checked nothing is appended and
				// the table stays empty, which LoadPropertyData reads back as that option.
				db.lockAll();
				db.zap();
				if ( this.radioFollowingInternal.Checked )
				{
					foreach ( Xceed.Grid.DataRow dr in this.gridItems.DataRows )
					{
						// appendStart and blank prepare an empty record buffer that append writes
						// after the fields are assigned.
						db.appendStart();
						db.blank();
						fldIPStart.assign( dr.Cells[ "IP_START" ].Value.ToString() + "\0" );
						// START_HELP stores the FormatDBIP form of the start address alongside the
						// typed text.
						fldIPStartHelp.assign( MiscUtils.FormatDBIP( dr.Cells[ "IP_START" ].Value.ToString() ) + "\0" );
						if ( dr.Cells[ "IP_END" ].Value.ToString().Length > 0 )
						{
							fldIPEnd.assign( dr.Cells[ "IP_END" ].Value.ToString() + "\0" );
							fldIPEndHelp.assign( MiscUtils.FormatDBIP( dr.Cells[ "IP_END" ].Value.ToString() ) + "\0" );
							fldIsRange.assignInt(1);
						}
						else
						{
							fldIPEnd.assign("\0");
							fldIPEndHelp.assign( MiscUtils.FormatDBIP( dr.Cells[ "IP_START" ].Value.ToString() ) + "\0" );
							fldIsRange.assignInt(0);
						}

						db.append();

					}
				}
				db.unlock();
				db.close();
			}
			catch ( Exception ex )
			{
				frmException exform = new frmException( ex, Folder.Component );
				exform.ShowDialog();
				return false;
			}
			return true;
		}

		private void radioNoInternal_CheckedChanged(object sender, System.EventArgs e)
		{
			// The handler reads radioFollowingInternal rather than the sender, so the events from
			// both the unchecked and the checked button give the same state.
			this.gridItems.Enabled = this.radioFollowingInternal.Checked;
			this.gridItems.BackColor = this.gridItems.Enabled ? Color.FromKnownColor ( KnownColor.Window ) : Color.FromKnownColor( KnownColor.Control );
			// Setting the line colour to the background colour keeps the grid lines invisible in
			// both states.
			this.gridItems.GridLineColor = this.gridItems.Enabled ? Color.FromKnownColor ( KnownColor.Window ) : Color.FromKnownColor( KnownColor.Control );
		}
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A null or empty start cancels the commit and leaves the entry in the insertion row.
			// A null end becomes "", so later ToString calls on IP_END do not meet null.
			if ( this.insertionRow1.Cells[ "IP_START" ].Value == null )
			{
				e.Cancel = true;
			}	
			else if ( this.insertionRow1.Cells[ "IP_START" ].Value.ToString().Length == 0 )
			{
				e.Cancel = true;
			}
			else if ( this.insertionRow1.Cells[ "IP_END" ].Value == null )
			{
				this.insertionRow1.Cells[ "IP_END" ].Value = "";				
			}
		}
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// While the insertion row is being edited, Delete is not treated as a row
				// deletion.
				if ( this.insertionRow1.IsBeingEdited ) return;
				if ( e.KeyData == Keys.Delete )
				{
					// Index 0 is removed repeatedly because each Remove shrinks SelectedRows; with
					// SelectionMode.One at most one row is selected.
					while ( this.gridItems.SelectedRows.Count > 0 )
						this.gridItems.SelectedRows[0].Remove();
				}
			}		
			catch ( Exception ex )
			{
				frmException exform = new frmException( ex, Folder.Component );
				exform.ShowDialog();
			}

		}
	}
}
