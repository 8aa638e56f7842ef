/*
 * Drives the Active Directory step of an import wizard. The user picks a domain controller,
 * browses its containers and organizational units in a tree, lists the mail-enabled recipients of
 * the selected container in gridAvailUsers, and moves rows out of gridSelUsers again. FillADList
 * loads the tree one level at a time and gives each new node a marker child so it shows as
 * expandable; HasDummyNode and RemoveDummyNode find that marker by its Tag. FillADUserList and
 * btnDel_Click both use a row's Tag, which holds the entry's directory path, as its identity.
 * Errors are shown through frmException or a message box rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ActiveDs;
using System.DirectoryServices;

using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucImportStep2_AD : BaseUCWizard
	{
		#region panel events
		private void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				// remove selected users from user's list and add them to availble list
				gridAvailUsers.BeginInit();
				// Both grids change inside the loop, so both are batched until the EndInit calls
				// below.
				gridSelUsers.BeginInit();

				while (gridSelUsers.SelectedRows.Count > 0)
				{
					DataRow oDataRow1 = (DataRow)gridSelUsers.SelectedRows[0];

					string path = treeviewItems.SelectedItem.Tag.ToString().Replace("LDAP://", "");
					if (oDataRow1.Tag.ToString().EndsWith(path))        // only delete if the selected item is owned by the domain controller
					{
						DataRow oDataRow2 = gridAvailUsers.DataRows.AddNew();

						// now that we have our new row object, lets add the values of the row we want to delete.
						// Del row values
						foreach (DataCell oDataCell in oDataRow1.Cells)
						{
							// Values are copied by field name, so this needs gridAvailUsers to
							// have every field that gridSelUsers has.
							oDataRow2.Cells[oDataCell.FieldName].Value = oDataRow1.Cells[oDataCell.FieldName].Value;
						}

						// The Tag carries the path, which later duplicate checks and this
						// ownership test depend on.
						oDataRow2.Tag = oDataRow1.Tag;
						// AddNew leaves the row in edit mode, and EndEdit commits it.
						oDataRow2.EndEdit();
					}
					// Removing the row also takes it out of SelectedRows, which is what ends the
					// while loop.
					gridSelUsers.DataRows.Remove(oDataRow1);
				}


				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch (Exception ex)
			{
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
			return;
		}

		#region events
		private void gridAvailUsers_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				// The add button follows the available grid's selection, so it is disabled when
				// nothing is selected.
				btnAddOne.Enabled = gridAvailUsers.SelectedRows.Count > 0;
			}
			catch (Exception ex)
			{
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
		}

		private void gridSelUsers_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				btnDelOne.Enabled = gridSelUsers.SelectedRows.Count > 0;
			}
			catch (Exception ex)
			{
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
		}
		#endregion

		private void radioDC_CheckedChanged(object sender, EventArgs e)
		{
			// An empty computer name means the default domain controller throughout this class.
			panelDC.Enabled = radioDC.Checked;

			// While Loading, the checked state is being set up, so no directory query is started.
			// After that, the tree is reloaded only in the selected-users mode, and only if a DC
			// is known: either the default or a non-empty name.
			if (!Loading)
			{
				if( radioDefaultDC.Checked || (radioDC.Checked && txtDC.Text.Length > 0) )
				{
					if (radioOnlyUsers.Checked)
					{
						FillADList(radioDC.Checked ? txtDC.Text : "", "", null);
					}
				}
			}
		}

		private void txtDC_Validated(object sender, EventArgs e)
		{
			// The tree is reloaded only when the name differs from CurrentComputerName, so focus
			// leaving the box again does not query the same DC twice. FillADList handles its own
			// errors, so the name is recorded even if reading failed.
			if( txtDC.Text.Length > 0 && ! CurrentComputerName.Equals(txtDC.Text) && radioOnlyUsers.Checked) 
			{
				FillADList(radioDC.Checked ? txtDC.Text : "", "", null);
				CurrentComputerName = txtDC.Text;
			}
		}

		private void btnDC_Click(object sender, EventArgs e)
		{
			Utils.frmSelectComputer ofrmSelectComputer = new Utils.frmSelectComputer();

			// The progress form covers the blocking read of the domain controller list and is
			// closed before the selection dialog opens.
			Utils.ProgressFormEx ProgressFormEx = new Utils.ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			ofrmSelectComputer.ReadDomainControllerComputerList();
			ProgressFormEx.CloseIt();

			if (ofrmSelectComputer.ShowDialog(base.FindForm()) == DialogResult.OK)
			{
				txtDC.Text = ofrmSelectComputer.ComputerName;
				// Setting Text in code does not raise Validated, so the handler is called directly
				// to reload the tree for the chosen DC.
				txtDC_Validated(sender, new EventArgs());
				return;
			}
		}


		private void radioAllUsers_CheckedChanged(object sender, EventArgs e)
		{
			// In all-users mode, tree and grid browsing are disabled and greyed, and only the
			// query panel stays usable. The other branch reverses every one of these settings.
			if (radioAllUsers.Checked)
			{
				// Read all from the selected DC
				panelTree.Enabled = false;
				treeviewItems.BackColor = Color.FromKnownColor(KnownColor.Control);

				panelAvailUsers.Enabled = false;
				gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Control);

				panelButtons.Enabled = false;

				panelSelUsers.Enabled = false;
				gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Control);

				panelQuery99.Enabled = true;
			}
			else // only selected
			{
				panelTree.Enabled = true;
				treeviewItems.BackColor = Color.FromKnownColor(KnownColor.Window);

				panelAvailUsers.Enabled = true;
				gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Window);

				panelButtons.Enabled = true;

				panelSelUsers.Enabled = true;
				gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Window);

				panelQuery99.Enabled = false;

				// The tree is filled only while it is empty, so switching modes back and forth
				// keeps the tree and both grids as they are.
				if (treeviewItems.Items.Count == 0)
				{
					// The tree is filled only while it is empty. After a successful fill, Items[0]
					// is the root node added by FillADList.
					FillADList(radioDC.Checked ? txtDC.Text : "", "", null);		// fill only on the first time
					// FillADList reports failures itself and may leave the tree empty, so Items[0]
					// is read only after this check.
					if (treeviewItems.Items.Count > 0)
						((Xceed.SmartUI.Controls.TreeView.Node)treeviewItems.Items[0]).Expanded = true;
				}

			}


		}

		private void chkQuery_CheckedChanged(object sender, EventArgs e)
		{
			panelQueryFilter.Enabled = chkQuery.Checked;
		}

		private void chkSearchRoot_CheckedChanged(object sender, EventArgs e)
		{
			panelSearchRoot.Enabled = chkSearchRoot.Checked;
		}

		private void btnSearchRoot_Click(object sender, EventArgs e)
		{ 
			// Passes the DC name, or an empty string for the default DC, so the root browser reads
			// the same directory as the tree.
			Utils.frmBrowseForADRoot ofrmBrowseForADRoot = new Utils.frmBrowseForADRoot(radioDC.Checked ? txtDC.Text : "", "", "");

			Utils.ProgressFormEx ProgressFormEx = new Utils.ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			ofrmBrowseForADRoot.FillADList();
			ProgressFormEx.CloseIt();

			if (ofrmBrowseForADRoot.ShowDialog(base.FindForm()) == DialogResult.OK)
			{
				txtSearchRoot.Text = ofrmBrowseForADRoot.RootNode;
				return;
			}
		}
		#endregion

		#region Do stuff



		/// <summary>
		/// With an empty Path it starts over. It clears the tree and both grids, takes the naming
		/// context for ComputerName from ADUtils, and adds that as the root, which becomes
		/// parentnode. Otherwise parentnode must be the node whose children are being loaded. In
		/// both cases the direct child containers and organizational units of Path are added under
		/// parentnode.
		/// </summary>
		private void FillADList(string ComputerName, string Path, Node parentnode)
		{
			try
			{
				// The inner catch closes the progress form and sets it to null, so the finally
				// block does not close it a second time.
				Utils.ProgressFormEx ProgressFormEx = new Utils.ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				DirectorySearcher oDirectorySearcher = null;
				DirectoryEntry oDirectoryEntry = null;
				SearchResultCollection oSearchResultCollection = null;

				try
				{
					try
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						treeviewItems.SuspendUpdate();
						// Lets the wait cursor and the progress form paint before the blocking
						// directory calls.
						Application.DoEvents();


						if (Path.Equals(""))
						{
							treeviewItems.Items.Clear();
							gridAvailUsers.DataRows.Clear();
							gridSelUsers.DataRows.Clear();

							Path = ADUtils.GetNamingContextEx(ComputerName);

							ADSystemInfoClass ADSystemInfo = new ADSystemInfoClass();

							// Add root item into tree
							Node rootitem = new Node();
							rootitem.Text = Path;
							// The root's Tag is the naming-context string as ADUtils returns it,
							// while child Tags hold the search result's Path.
							rootitem.Tag = Path;
							rootitem.ImageIndex = 0;
							rootitem.OverImageIndex = 0;

							treeviewItems.Items.Add(rootitem);
							parentnode = rootitem;
							parentnode.Expanded = true;
						}
						// Create DirectoryEntry object for search root
						oDirectoryEntry = new DirectoryEntry();
						// No user name is set, so the entry binds with the current security
						// context.
						oDirectoryEntry.Path = Path;

						// Create DirectorySerachter object for specifed root
						oDirectorySearcher = new DirectorySearcher();
						oDirectorySearcher.SearchRoot = oDirectoryEntry;
						// Only containers and organizational units become tree nodes. Because the
						// scope is OneLevel, deeper levels are loaded only when a node is
						// expanded.
						oDirectorySearcher.Filter = "(|(objectClass=container)(objectClass=organizationalUnit))";
						// A nonzero PageSize makes the search paged, so large result sets are not
						// cut off at the server's per-query limit.
						oDirectorySearcher.PageSize = 100000;
						oDirectorySearcher.SearchScope = System.DirectoryServices.SearchScope.OneLevel;

						// Speficy properties to load
						oDirectorySearcher.PropertiesToLoad.Add("objectClass");
						oDirectorySearcher.PropertiesToLoad.Add("cn");
						oDirectorySearcher.PropertiesToLoad.Add("distinguishedName");
						oDirectorySearcher.PropertiesToLoad.Add("ou");

						// Execute Search, produces a collection of SearchResult objects
						oSearchResultCollection = oDirectorySearcher.FindAll();

						foreach (SearchResult oSearchResult in oSearchResultCollection)
						{
							Application.DoEvents();

							if (oSearchResult.Properties.Contains("distinguishedName"))
							{
								// A node is labelled with ou if present, otherwise with cn.
								// Entries with neither value get no node.
								if (oSearchResult.Properties.Contains("ou"))
								{
									Node newnode = new Node();
									newnode.Text = oSearchResult.Properties["ou"][0].ToString();
									newnode.Tag = oSearchResult.Path;
									newnode.ImageIndex = 0;
									newnode.OverImageIndex = 0;
									newnode.Expanded = false;
									newnode.ExpandedChanged += new EventHandler(newnode_ExpandedChanged);

									// Without a child, the tree shows no expand sign, so the
									// marker stands in until the real children are loaded.
									CreateDummyNode(newnode);

									parentnode.Items.Add(newnode);
								}
								else if (oSearchResult.Properties.Contains("cn"))
								{
									Node newnode = new Node();
									newnode.Text = oSearchResult.Properties["cn"][0].ToString();
									newnode.Tag = oSearchResult.Path;
									newnode.ImageIndex = 0;
									newnode.OverImageIndex = 0;
									newnode.Expanded = false;
									newnode.ExpandedChanged += new EventHandler(newnode_ExpandedChanged);

									CreateDummyNode(newnode);

									parentnode.Items.Add(newnode);
								}
							}

						}
					}
					catch (Exception ex)
					{
						ProgressFormEx.CloseIt();
						ProgressFormEx = null;
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						// Returning here still runs the finally block, which disposes the
						// directory objects and restores the cursor and tree updates.
						return;
					}
				}
				finally
				{
					// Runs on success and on failure. It releases the search objects, restores the
					// cursor, resumes tree painting and closes the progress form unless the catch
					// already closed it.
					if (oSearchResultCollection != null)
						oSearchResultCollection.Dispose();
					if (oDirectoryEntry != null)
					{
						oDirectoryEntry.Close();
						oDirectoryEntry.Dispose();
					}
					if (oDirectorySearcher != null)
						oDirectorySearcher.Dispose();

					this.Cursor = System.Windows.Forms.Cursors.Default;
					treeviewItems.ResumeUpdate();

					if (ProgressFormEx != null)
						ProgressFormEx.CloseIt();
				}
			}
			catch ( Exception ex )
			{
				// The outer catch covers failures outside the search itself, such as creating the
				// progress form or the cleanup.
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
		}

		/// <summary>
		/// Replaces the contents of gridAvailUsers with the direct children of root that have a
		/// mail value and are a user, public folder, contact, group or dynamic distribution list.
		/// Entries already in gridSelUsers are left out by comparing Tags with each result's Path.
		/// The tree node selected at the start is remembered, so that loading stops if the
		/// selection moves.
		/// </summary>
		private void FillADUserList(string root)
		{
			try
			{
				DirectorySearcher oDirectorySearcher = null;
				DirectoryEntry oDirectoryEntry = null;
				SearchResultCollection oSearchResultCollection = null;

				Node parentnode = (Node)treeviewItems.SelectedItem;

				try
				{
					// Get the Default domain account name, to be used to create AD user name
					ActiveDs.ADSystemInfo ADSystemInfo = new ActiveDs.ADSystemInfoClass();
					// ADSystemInfo describes the local computer's domain, so DOMAINNAME uses that
					// DNS name whichever DC is queried.
					string DomainDNSName = ADSystemInfo.DomainDNSName;
					// When the system parameter is "1", group rows are named by cn instead of
					// displayName. If the parameter is missing, the default "0" keeps displayName.
					bool bUseWin2000GroupName = DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYNC_AD_USE_PREWIN2K_GROUP_NAME", "0").Equals("1");

					// Clear the current list
					gridAvailUsers.DataRows.Clear();
					Application.DoEvents();

					gridAvailUsers.BeginInit();

					// Create DirectoryEntry object for search root
					oDirectoryEntry = new DirectoryEntry();
					oDirectoryEntry.Path = root;

					// Create DirectorySerachter object for specifed root
					oDirectorySearcher = new DirectorySearcher();
					oDirectorySearcher.SearchRoot = oDirectoryEntry;
					// Matches entries of any of the five classes, and only those that also have a
					// mail value.
					oDirectorySearcher.Filter = "(&(|(objectClass=user)(objectClass=publicFolder)(objectClass=contact)(objectClass=group)(objectClass=msExchDynamicDistributionList))(mail=*))";
					oDirectorySearcher.PageSize = 100000;
					oDirectorySearcher.SearchScope = System.DirectoryServices.SearchScope.OneLevel;

					// Speficy properties to load
					oDirectorySearcher.PropertiesToLoad.Add("objectClass");
					oDirectorySearcher.PropertiesToLoad.Add("displayName");
					oDirectorySearcher.PropertiesToLoad.Add("sAMAccountName");
					oDirectorySearcher.PropertiesToLoad.Add("mail");
					oDirectorySearcher.PropertiesToLoad.Add("distinguishedName");
					oDirectorySearcher.PropertiesToLoad.Add("manager");
					oDirectorySearcher.PropertiesToLoad.Add("homeMDB");
					oDirectorySearcher.PropertiesToLoad.Add("proxyAddresses");
					oDirectorySearcher.PropertiesToLoad.Add("cn");
					oDirectorySearcher.PropertiesToLoad.Add("primaryGroupID");

					// Execute Search, produces a collection of SearchResult objects
					oSearchResultCollection = oDirectorySearcher.FindAll();

					Utils.ProgressFormEx ofrmProgressFormEx = null;
					int nRowsCount = oSearchResultCollection.Count;
					// A progress bar is shown only for more than 10 results. With 11 results, it
					// gets 11 steps, one per result.
					if (nRowsCount > 10)
					{
						ofrmProgressFormEx = new Utils.ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), nRowsCount, true, false);
					}

					// Loop through results collection and insert results into list
					foreach (SearchResult oSearchResult in oSearchResultCollection)
					{
						// Results without displayName, mail or distinguishedName get no row, but
						// they still count as a progress step below.
						if (oSearchResult.Properties.Contains("displayName") && oSearchResult.Properties.Contains("mail") && oSearchResult.Properties.Contains("distinguishedName"))
						{
							bool FoundIt = false;

							// validate that the record is not in the sel group
							foreach (DataRow oDataRow in gridSelUsers.DataRows)
							{
								if (oDataRow.Tag.ToString().Equals(oSearchResult.Path))
								{
									FoundIt = true;
								}
							}

							if (!FoundIt)
							{
								// insert user record into list
								DataRow oDataRow = gridAvailUsers.DataRows.AddNew();

								// Set image to user symbol
								switch (oSearchResult.Properties["objectClass"][oSearchResult.Properties["objectClass"].Count - 1].ToString().ToLower())
								{
									case "user" :
										oDataRow.Cells["IMAGE"].Value = 0;
										oDataRow.Cells["NAME"].Value = oSearchResult.Properties["displayName"][0].ToString();
										break;

									case "group" :
										oDataRow.Cells["IMAGE"].Value = 1;
										if (!bUseWin2000GroupName)
											oDataRow.Cells["NAME"].Value = oSearchResult.Properties["displayName"][0].ToString();
										else
											oDataRow.Cells["NAME"].Value = oSearchResult.Properties["cn"][0].ToString();
										break;

									case "contact":
										oDataRow.Cells["IMAGE"].Value = 2;
										oDataRow.Cells["NAME"].Value = oSearchResult.Properties["displayName"][0].ToString();
										break;

									case "publicfolder" :
										oDataRow.Cells["IMAGE"].Value = 3;
										oDataRow.Cells["NAME"].Value = oSearchResult.Properties["displayName"][0].ToString();
										break;

									case "msexchdynamicdistributionlist":
										oDataRow.Cells["IMAGE"].Value = 6;
										oDataRow.Cells["NAME"].Value = oSearchResult.Properties["displayName"][0].ToString();
										break;

									default:
										break;
								}

								// Add user properties to row

								oDataRow.Cells["ACC_NAME"].Value = "";
								oDataRow.Cells["DOMAINNAME"].Value = "";
								if (oSearchResult.Properties.Contains("sAMAccountName"))
								{
									oDataRow.Cells["ACC_NAME"].Value = oSearchResult.Properties["sAMAccountName"][0].ToString();
									oDataRow.Cells["DOMAINNAME"].Value = DomainDNSName + "\\" + oSearchResult.Properties["sAMAccountName"][0].ToString();
								}

								oDataRow.Cells["EMAIL"].Value = oSearchResult.Properties["mail"][0].ToString();
								// TYPE keeps the class name's original case, unlike the
								// lower-cased value used in the switch.
								oDataRow.Cells["TYPE"].Value = oSearchResult.Properties["objectClass"][oSearchResult.Properties["objectClass"].Count - 1].ToString();
								oDataRow.Cells["PATH"].Value = oSearchResult.Path;

								// Stores the text box content as it is, even when the default-DC
								// option is selected.
								oDataRow.Cells["COMPUTER"].Value = txtDC.Text;

								oDataRow.Cells["MBX_PATH"].Value = "";
								oDataRow.Cells["MBX_SERVER"].Value = "";

								oDataRow.Cells["JUNKENABLE"].Value = false;

								if (oSearchResult.Properties.Contains("homeMDB"))
								{
									oDataRow.Cells["MBX_PATH"].Value = oSearchResult.Properties["homeMDB"][0].ToString();

									//assign mailbox server
									if (oDataRow.Cells["MBX_PATH"].Value.ToString().Length > 0)
									{
										bool FoundLocalMbxServer = false;

										// To avoid a directory query, the server is reused from an
										// already committed row with the same homeMDB. The current
										// row is still being edited after AddNew, so the
										// IsBeingEdited test skips it.
										foreach (DataRow oTempDataRow in gridAvailUsers.DataRows)
										{
											// if another user on the user's list is using the hame mailbox, then use this mailbox server
											// else do a look for it again
											// this will help reduce some query that does take sometime.
											if (oTempDataRow.IsBeingEdited == false)
											{
												if (oTempDataRow.Cells["MBX_PATH"].Value.ToString().Equals(oDataRow.Cells["MBX_PATH"].Value.ToString()))
												{
													oDataRow.Cells["MBX_SERVER"].Value = oTempDataRow.Cells["MBX_SERVER"].Value.ToString();
													FoundLocalMbxServer = true;
													break;
												}
											}
										}

										if (!FoundLocalMbxServer)
										{
											string mbxserver = "";
											// Only when no earlier row shares this homeMDB is the
											// server looked up through ADUtils.
											ADUtils.GetMbxServerName(radioDC.Checked ? txtDC.Text : "", oDataRow.Cells["MBX_PATH"].Value.ToString(), out mbxserver);
											oDataRow.Cells["MBX_SERVER"].Value = mbxserver;
										}
									}

									//junk is only available if we could find a mailbox on the recipient
									oDataRow.Cells["JUNKENABLE"].Value = oDataRow.Cells["ACC_NAME"].Value.ToString().Length > 0 && oDataRow.Cells["MBX_SERVER"].Value.ToString().Length > 0;
								}

								// The Tag holds the directory path, which is the row's identity
								// for duplicate checks and for btnDel_Click.
								oDataRow.Tag = oSearchResult.Path;
								oDataRow.Cells["OTHER_MAILBOX"].Value = "";

								if (oSearchResult.Properties.Contains("proxyAddresses"))
								{
									string szEmails = "";
									for (int i = 0; i < oSearchResult.Properties["proxyAddresses"].Count; i++)
									{
										// Only addresses starting with smtp are kept, in any case,
										// and joined with "|". For example, "SMTP:a@x", "X400:…"
										// and "smtp:b@x" give the formatted a@x, then "|", then
										// the formatted b@x.
										if (oSearchResult.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp"))
										{
											if (szEmails.Length > 0)
												szEmails += "|";

											szEmails += MiscUtils.FormatProxyAddressString(oSearchResult.Properties["proxyAddresses"][i].ToString());
										}
									}
									oDataRow.Cells["OTHER_MAILBOX"].Value = szEmails;
								}

								string manname = "";
								string manemail = "";
								// Makes one manager lookup per added row, against the same DC as
								// the search.
								ADUtils.GetManagerNameAndEmail(radioDC.Checked ? txtDC.Text : "", oSearchResult.Path, out manname, out manemail);
								oDataRow.Cells["MAN_NAME"].Value = manname;
								oDataRow.Cells["MAN_EMAIL"].Value = manemail;

								if( oSearchResult.Properties.Contains("primaryGroupID") )
								{
									try
									{
										// A primaryGroupID that cannot be converted is stored as 0
										// by the catch. If the attribute is absent, the cell is
										// not set.
										oDataRow.Cells["PRI_GROUP_ID"].Value = Convert.ToInt32(oSearchResult.Properties["primaryGroupID"][0]);
										if ( oDataRow.Cells["PRI_GROUP_ID"].Value == null )			// null implies that the Convert.ToInt32 failed. use default rid
											oDataRow.Cells["PRI_GROUP_ID"].Value = 0;
									}
									catch
									{
										oDataRow.Cells["PRI_GROUP_ID"].Value = 0;
									}
								}

								oDataRow.EndEdit();
							}

							// check for change during search
							if (parentnode != treeviewItems.SelectedItem)
								break;
						}

						// Enable progress
						if (ofrmProgressFormEx != null)
						{
							// Steps the bar once per result. Cancel ends the loop, and the rows
							// already added stay in the grid.
							ofrmProgressFormEx.StepStatus();
							if (ofrmProgressFormEx.Cancel)
								break;
						}
					}

					if (ofrmProgressFormEx != null)
						ofrmProgressFormEx.CloseIt();
					
						// De-select rows
					gridAvailUsers.SelectedRows.Clear();

					gridAvailUsers.Scroll(ScrollDirection.Vertical);
				}
				catch (Exception ex)
				{
					MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				finally
				{
					gridAvailUsers.EndInit();
					// EndInit comes first so that the resize recalculates the grid with its new
					// rows.
					gridAvailUsers.Width += 1;				// this will fore the grid to recalc the scrolling vertical bar width

					if (oSearchResultCollection != null)
						oSearchResultCollection.Dispose();
					if (oDirectoryEntry != null)
					{
						oDirectoryEntry.Close();
						oDirectoryEntry.Dispose();
					}
					if (oDirectorySearcher != null)
						oDirectorySearcher.Dispose();

					// The rows were replaced without a selection change from the user, so both
					// buttons are updated here.
					btnAddOne.Enabled = gridAvailUsers.SelectedRows.Count > 0;
					btnDelOne.Enabled = gridSelUsers.SelectedRows.Count > 0;
				}
			}
			catch (Exception ex)
			{
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
		}

        // Create a temporary expandable node that gets removed when node is expanded
        // A node has to contain a child node otherwise Xceed does not show expandable +
		private void CreateDummyNode(Node parentnode)
		{
			try
			{
				// The empty text and the "~~REMOVE~~" Tag are what HasDummyNode and
				// RemoveDummyNode look for, so no real node may carry that Tag.
				Node tempNode = new Node();
				tempNode.Text = "";
				tempNode.Tag = "~~REMOVE~~";
				parentnode.Items.Add(tempNode);
			}
			catch ( Exception ex )
			{
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
			return;
		}

		private void RemoveDummyNode(Node parentnode)
		{
			try
			{
				// Only the first marker child is removed. Breaking right after Remove also stops
				// enumerating the collection that was just changed.
				foreach (Node Childitem in parentnode.Items)
				{
					if (Childitem.Tag.ToString().Equals("~~REMOVE~~"))
					{
						parentnode.Items.Remove(Childitem);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
			return;
		}

		private bool HasDummyNode(Node parentnode)
		{
			try
			{
				// True means the node still holds its marker, so its real children have not been
				// loaded yet. False is also returned after an error has been shown.
				foreach (Node Childitem in parentnode.Items)
				{
					if (Childitem.Tag.ToString().Equals("~~REMOVE~~"))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Utils.frmException oFrmException = new Utils.frmException(ex, base.Folder.Component);
				oFrmException.ShowDialog();
			}
			return false;
		}
		#endregion
	}
}
