/*
 * Shows a dialog that lists user accounts so one or more can be picked. The caller fills the list
 * with one of three loaders: local WMI accounts, Active Directory user objects, or admin-user
 * records read from a CodeBase table. HasAD lets the caller check for a directory before it uses
 * the AD loader. Each loader clears the grid and skips names found in the caller's exclude list,
 * ignoring case. The grid sorts rows by the user column. The OK button is enabled only while rows
 * are selected, and double-clicking a row runs the OK handler and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;
using CodeBase;
using Xceed.Grid;
using Xceed.Utils.Collections;
using Xceed.UI;
using Xceed.Editors;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Management;
using System.DirectoryServices;
using ActiveDs;
using System.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public partial class frmSelectAdminUser : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private GridSearch gridSearch = null;
		private System.Windows.Forms.ImageList imagelistUsers;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colUser;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		public string[] SelectedUsers = null;

		/// <summary>
		/// The stored layout is restored before captions are set. Any exception is shown in an
		/// exception form instead of being thrown, so the caller still gets the form back.
		/// </summary>
		public frmSelectAdminUser(bool MultiSelect)
		{
			try 
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				//
				// Load layout
				//
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);				

				//
				// Captions
				//
				this.Text = ResourceUtils.GetString("FRM_ADDUSER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRM_ADDUSER_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("FRM_ADDUSER_TITLEDESC");
				// The image column draws the imagelistUsers entry whose index is stored in each
				// row's IMAGE cell; the loaders write 0 or 1 there.
				colImage.CellViewer = new ImageViewer(imagelistUsers);
				colUser.Title = ResourceUtils.GetString("FRM_ADDUSER_COLNAME");				
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				// Passing true allows extended multi-row selection; false limits the grid to a
				// single row.
				gridItems.SelectionMode = MultiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
			} 
			catch (Exception e) 
			{
				frmException ex = new frmException(e);
				ex.ShowDialog();
			}
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The layout is saved only on an explicit dispose (disposing true), which pairs with
			// LoadControlSize in the constructor.
			try 
			{
				if( disposing )
				{
					//
					// Save layout
					//
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			} 
			catch (Exception e) 
			{
				frmException ex = new frmException(e);
				ex.ShowDialog();
			}
		}
		#endregion

		/// <summary>
		/// Check if have AD
		/// </summary>
		public bool HasAD()
		{
			// True only when the local rootDSE gives a non-empty default naming context.
			// GetNamingContextEx returns "" on failure, so a machine with no reachable directory
			// yields false.
			bool ret = false;

			try 
			{
				if (GetNamingContextEx("").Length > 0)
					return true;
			} 
			catch {}
			
			return ret;
		}

		/// <summary>
		/// Fill List
		/// </summary>
		public void FillList(ArrayList excludelist, ProgressFormEx progressform)
		{
			try 
			{				
				Xceed.Grid.DataRow objNewRow; 

				// The row additions are bracketed by BeginInit and EndInit.
				gridItems.BeginInit();

				// Remove all rows
				gridItems.DataRows.Clear();

				// Enumerates every account WMI knows on this machine, including domain and group
				// accounts; the filter below narrows them.
				string Query = "SELECT SIDType,Domain,Status,Name FROM Win32_Account";
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(Query);		
				ManagementObjectCollection objbaseModColl= searcher.Get();
				foreach(ManagementObject UserEntry in objbaseModColl)
				{
					string status = (string)UserEntry.GetPropertyValue("Status");
					// Builds "DOMAIN\name". This same form is compared against the exclude list
					// and shown in the grid.
					string user = (string)UserEntry.GetPropertyValue("Domain") + "\\" + (string)UserEntry.GetPropertyValue("Name");
					byte SIDType = (byte)UserEntry.GetPropertyValue("SIDType");
					// SIDType 1 is the SID_NAME_USE value for a user account, so groups and
					// aliases are skipped. Status is compared in lower case, so "OK" passes.
					// Cancel is tested after every account, whether or not it was added.
					if (SIDType == 1 && status.ToLower().Equals("ok") && !ExistsInExcludeList(user, excludelist))
					{
						objNewRow = gridItems.DataRows.AddNew();
						objNewRow.Cells["IMAGE"].Value = 0;
						objNewRow.Cells["USER"].Value = user;
						objNewRow.EndEdit(); 

						// Update text
						progressform.UpdateDetailMessage(ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS_FOUNDUSERS", gridItems.DataRows.Count.ToString()));
					}
					//
					// Cancel
					//
					if (progressform.Cancel)
						break;
				}	

				gridItems.Scroll(ScrollDirection.DownToEnd);
	
				gridItems.EndInit();
				return;
			} 
			catch (Exception e) 
			{
				frmException ex = new frmException(e);
				ex.ShowDialog();
			}			
		}

		/// <summary>
		/// Fill list from AD
		/// </summary>
		public void FillListAD(ArrayList excludelist, ProgressFormEx progressform)
		{
			try 
			{				
				Xceed.Grid.DataRow objNewRow; 

				gridItems.BeginInit();

				// Remove all rows
				gridItems.DataRows.Clear();			

				DirectorySearcher AdSearch = null;
				DirectoryEntry de = null;
				SearchResultCollection objItems = null;
				// The short domain name becomes the row prefix. For example, CORP plus
				// sAMAccountName jdoe gives CORP\jdoe. If ADSystemInfo fails, the prefix is "" and
				// the row reads "\jdoe".
				string DomainName = GetDomainNameEx("");

				de = new DirectoryEntry();
				de.Path = GetNamingContextEx("");
				AdSearch = new DirectorySearcher();
				AdSearch.SearchRoot = de;		
				// Matches objects of class user that have any sAMAccountName value.
				AdSearch.Filter="(&(objectClass=user)(sAMAccountName=*))";
				// A non-zero PageSize makes the searcher page its results, so result sets larger
				// than the server's size limit are still returned.
				AdSearch.PageSize = 100000;
				AdSearch.SearchScope = SearchScope.Subtree; 			
				AdSearch.PropertiesToLoad.Add("sAMAccountName");
				objItems = AdSearch.FindAll();
				foreach (SearchResult s in objItems)
				{
					if (s.Properties.Contains("sAMAccountName"))
					{
						string user = DomainName + "\\" + s.Properties["sAMAccountName"][0].ToString();
						// Here Cancel is tested only after a row has been added. Entries that are
						// excluded or lack the attribute do not check for cancellation.
						if (!ExistsInExcludeList(user, excludelist))
						{
							objNewRow = gridItems.DataRows.AddNew();
							objNewRow.Cells["IMAGE"].Value = 0;
							objNewRow.Cells["USER"].Value = user;
							objNewRow.EndEdit(); 

							// Update text
							progressform.UpdateDetailMessage(ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS_FOUNDUSERS", gridItems.DataRows.Count.ToString()));

							//
							// Cancel
							//
							if (progressform.Cancel)
								break;
						}
					}
				}	

				gridItems.Scroll(ScrollDirection.DownToEnd);
	
				gridItems.EndInit();
				return;
			} 
			catch (Exception e) 
			{
				frmException ex = new frmException(e);
				ex.ShowDialog();
			}			
		}

		/// <summary>
		/// FillSecurityList
		/// </summary>
		public void FillSecurityList(CodeBase.Code4 Codebase, ArrayList excludelist)
		{
			try 
			{
				// 
				// Clear list
				//
				gridItems.DataRows.Clear();

				// Opens the table. If it fails, the data error form is shown and the method
				// returns before BeginInit, so the grid is left cleared.
				Data4 data = new Data4(Codebase, "PP4_ADMIN_USERS");
				if (Codebase.errorCode != 0) 
				{
					frmDataError ex = new frmDataError(Codebase);
					ex.ShowDialog();
					ex.Dispose();
					return;
				}

				gridItems.BeginInit();

				CodeBase.Field4 user_id = new Field4(data,"AD_USR_ID");
				CodeBase.Field4 descriptor = new Field4(data,"DESCRIPTOR");

 				data.top();
 				while (data.eof() == 0) 
 				{
					// Records that are marked deleted or have AD_USR_ID 0 are skipped.
					if (data.deleted() == 0 && user_id.getInt() != 0)
					{
						string user = descriptor.str();
						user = Security.DecryptString(user);
						// The decrypted descriptor holds the user name in its first 100
						// characters, padded with spaces. Trim removes the padding before the name
						// is compared and displayed.
						string username = user.Substring(0, 100).Trim();
						// Add new row
						if (!ExistsInExcludeList(username, excludelist))
						{
							Xceed.Grid.DataRow objNewRow = gridItems.DataRows.AddNew();
							// Icon 1 marks records whose decrypted descriptor contains %ADMIN%
							// anywhere; all other records get icon 0.
							objNewRow.Cells["IMAGE"].Value = (user.IndexOf("%ADMIN%") == -1) ? 0 : 1;
							objNewRow.Cells["USER"].Value = username;
							// The record's numeric id is kept in the row's Tag, so the selection
							// can be mapped back to the table record.
							objNewRow.Tag = user_id.getInt();
							objNewRow.EndEdit(); 
						}
 					}
 					// Moves to the next record; the loop ends when eof() turns non-zero.
 					data.skip(1);
 				}
 				data.close();

				gridItems.Scroll(ScrollDirection.DownToEnd);

				gridItems.EndInit();
			} 
			catch (Exception e) 
			{
				frmException ex = new frmException(e);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Helper to check if Exists In Exclude List
		/// </summary>
		private bool ExistsInExcludeList(string item, ArrayList excludelist)
		{
			try 
			{		
				// Compares in lower case, so "Corp\Admin" matches "CORP\admin". Every element must
				// be a string, or the cast throws; the error is shown and the method returns
				// false.
				foreach (string s in excludelist)
				{
					if (s.ToLower().Equals(item.ToLower()))
						return true;						
				}
			} 
			catch (Exception e)
			{
				frmException ex = new frmException(e);
				ex.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// GetDomainNameEx
		/// </summary>
		private string GetDomainNameEx(string ComputerName)
		{
			try 
			{
				// Asks the ADSystemInfo COM object for the short (NetBIOS-style) domain name; any
				// failure returns "".
				ADSystemInfo sysInfo = new ADSystemInfoClass();
				return sysInfo.DomainShortName;
			} 
			catch {}
			return "";
		}

		/// <summary>
		/// GetNamingContextEx
		/// </summary>
		private string GetNamingContextEx(string szComputer)
		{
			string path = "";
			DirectoryEntry root = new DirectoryEntry();
			try 
			{
				if (szComputer == "") 
				{
					root.Path = "LDAP://rootDSE";
					path =  "LDAP://" + root.Properties["defaultNamingContext"][0].ToString();
				} 
				else 
				{
					root.Path = "LDAP://" + szComputer + "/rootDSE";
					path =  "LDAP://" + szComputer + "/" + root.Properties["defaultNamingContext"][0].ToString();
				}
			} 
			catch 
			{
				return "";
			}
			finally 
			{
				// The rootDSE entry is closed and disposed on every path, including the failure
				// return.
				if (root != null) 
				{
					root.Close();
					root.Dispose();
				}
			}
			return path;
		}

		#region Eventhandlers

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// OK is enabled only while at least one row is selected.
				btnOK.Enabled = (gridItems.SelectedRows.Count > 0) ? true : false;
			} 
			catch (Exception ex) 
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		
		}

		private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
		{
			try 
			{
				// Both template cells use this handler. It runs the same code as the OK button,
				// then sets DialogResult to OK and closes the dialog.
				if (gridItems.SelectedRows.Count > 0)
				{
					btnOK_Click(this, new EventArgs());
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			} 
			catch (Exception ex) 
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The GridSearch is created on the first key press, bound to the USER column, and
			// reused for later keys.
			if (gridSearch == null)
				gridSearch = new GridSearch(gridItems, "USER");

			gridSearch.DoSearch(e.KeyChar);			
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the AddUser topic of the help file.
			HelpUtils.ShowHelp(this, "AddUser.htm");
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectAdminUser));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colUser = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.panelClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(312, 268);
			this.panelClient.TabIndex = 3;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.DiagonalShadow;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(10, 10);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(292, 223);
			this.winPanel1.TabIndex = 0;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.AddRange(new Xceed.Grid.Column[] {
																		this.colImage,
																		this.colUser});
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
                                                                     this.columnManagerRow1});
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(290, 221);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                          this.colUser});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colUser
			// 
			this.colUser.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colUser.VisibleIndex = 1;
			this.colUser.Width = 230;
			this.colUser.Initialize("USER", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.AddRange(new Xceed.Grid.Cell[] {
                                                                      this.celldataRowTemplate1column1,
                                                                      this.celldataRowTemplate1column11});
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column11.Initialize("USER");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.AddRange(new Xceed.Grid.Cell[] {
                                                                        this.cellcolumnManagerRow1column1,
                                                                        this.cellcolumnManagerRow1column11});
			this.columnManagerRow1.Height = 17;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("USER");
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 233);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(292, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 239);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(292, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(104, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(196, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(200, 5);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(292, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(292, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// imagelistUsers
			// 
			this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
			this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(312, 40);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(280, 16);
			this.lblTitleDesc.TabIndex = 10;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(280, 20);
			this.lblTitle.TabIndex = 11;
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
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// numericEditor1
			// 
			// 
			// numericEditor1.NumberTextBox
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																										 this.numericEditor1.TemplateControl.TextBoxArea});
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor1
			// 
			// 
			// textEditor1.TextBox
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor1.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.textEditor1.TemplateControl.TextBoxArea});
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// frmSelectAdminUser
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 323);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "frmSelectAdminUser";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
