/*
 * Shows and filters a grid of message-history rows and builds the detail view for the selected
 * message. Each row's Tag holds the message XML in one of three forms: an XmlDocument, an XML
 * string, or an int record number in the PP4_MSGHISTORY table whose XML memo field holds the
 * message. Selecting exactly one row rebuilds the detail tabs by running that XML through lazily
 * loaded, cached XSLT stylesheets, and picking a tab loads its HTML into txtHTML. Expanding a
 * detail grid lists one row per recipient with its action, and the filter-row cells hide rows that
 * do not match. The shared Loading flag stops the selection handler and FilterRows from running
 * while either one is already in progress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Text;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using MSXML2;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.MenuBar;
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucDefTaskpad.
	/// </summary>
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region Grid Events
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Skips the event while Loading is set here or by FilterRows, so selection changes
			// made during those passes do not rebuild the tabs.
			if (this.Loading)
				return;

			this.Loading = true;
			try
			{
				// Tabs from the previous selection are removed first. With zero or several rows
				// selected the strip stays empty and the viewer is hidden.
				this.tsDetails.Items.Clear();
				if (this.gridItems.SelectedRows.Count == 1)
				{
					// get the data document
					XmlDocument xdoc = null;
					if (this.gridItems.SelectedRows[0].Tag is XmlDocument)
						xdoc = (XmlDocument)this.gridItems.SelectedRows[0].Tag;
					else if (this.gridItems.SelectedRows[0].Tag is string)
					{
						xdoc = new XmlDocument();
						xdoc.LoadXml(this.gridItems.SelectedRows[0].Tag.ToString());
					}
					else if (this.gridItems.SelectedRows[0].Tag is int)
					{
						// An int Tag is a record number. The table is opened on the row's Codebase
						// connection, and a nonzero errorCode stops here with an error dialog.
						CodeBase.Data4 dtaItem = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
							frm.ShowDialog();
							frm.Dispose();
							// Loading must be reset by hand because this return skips the reset at
							// the end of the method.
							this.Loading = false;
							return;
						}
						CodeBase.Field4memo memXML = new CodeBase.Field4memo(dtaItem, "XML");
						// go positions the table on the record before the memo is read, because
						// the memo field reads the current record.
						dtaItem.go(Convert.ToInt32(this.gridItems.SelectedRows[0].Tag));
						
						// The memo text is copied out before close so the string is still valid
						// after the table is released.
						string xml = memXML.str();
						dtaItem.close();

						xdoc = new XmlDocument();
						xdoc.LoadXml(xml);
					}
					if (xdoc != null)
					{
						// LOAD MSG XML
						if (xdoc.DocumentElement != null)
						{
							// The short-circuit loads each stylesheet only while its field is null
							// and reuses it on later selections. If loading fails, this tab is
							// skipped.
							if (this.objMsgXSL != null || QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.LoadXslt("PP4_MsgDetails", out this.objMsgXSL))
							{
								// The XML is passed to an MSXML DOM through its InnerXml because
								// transformNode belongs to MSXML. Each tab below repeats this
								// round trip with its own stylesheet.
								MSXML2.DOMDocument30 objXML = new MSXML2.DOMDocument30Class();
								objXML.validateOnParse = true;
								objXML.loadXML(xdoc.InnerXml);
								string resXML = objXML.transformNode(this.objMsgXSL);
								
								Xceed.SmartUI.Controls.TabStrip.Tab currentTab = new Xceed.SmartUI.Controls.TabStrip.Tab();
								currentTab.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_MSGDETAILS");
								currentTab.ImageIndex = 5;
								// The tab keeps the transform output as its Tag, and
								// tsDetails_SelectedItemChanged loads that string into txtHTML.
								currentTab.Tag = resXML;
								this.tsDetails.Items.Add(currentTab);
							}
						}

						// LOAD AS XML
						System.Xml.XmlNode node_as = xdoc.SelectSingleNode("MESSAGE/ANTISPAM");
						// The antispam tab appears only when a MESSAGE/ANTISPAM node exists and
						// its checked attribute reads true. The path is relative to the document,
						// so the root must be MESSAGE.
						if (node_as != null && QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(node_as.Attributes, "checked"))
						{
							if (this.objASXSL != null || QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.LoadXslt("PP4_History", out this.objASXSL))
							{
								MSXML2.DOMDocument30 objXML = new MSXML2.DOMDocument30Class();
								objXML.validateOnParse = true;
								objXML.loadXML(xdoc.InnerXml);
								string resXML = objXML.transformNode(this.objASXSL);
					
								Xceed.SmartUI.Controls.TabStrip.Tab currentTab = new Xceed.SmartUI.Controls.TabStrip.Tab();
								currentTab.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ASREPORT");
								currentTab.ImageIndex = 1;
								currentTab.Tag = resXML;
								this.tsDetails.Items.Add(currentTab);
							}
						}

						// LOAD RULE XML
						if (xdoc.DocumentElement != null && QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(xdoc.DocumentElement.Attributes, "rulesProcessed"))
						{
							if (this.objRuleXSL != null || QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.LoadXslt("PP4_RuleHistory", out this.objRuleXSL))
							{
								MSXML2.DOMDocument30 objXML = new MSXML2.DOMDocument30Class();
								objXML.validateOnParse = true;
								objXML.loadXML(xdoc.InnerXml);
								string resXML = objXML.transformNode(this.objRuleXSL);
				
								Xceed.SmartUI.Controls.TabStrip.Tab currentTab = new Xceed.SmartUI.Controls.TabStrip.Tab();
								currentTab.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RULES");
								currentTab.ImageIndex = 2;
								currentTab.Tag = resXML;
								this.tsDetails.Items.Add(currentTab);
							}
						}

						// LOAD FLDR RULE XML
						if (QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(xdoc.DocumentElement.Attributes, "fromFolder"))
						{
							if (this.objFldXSL != null || QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.LoadXslt("PP4_FromFolder", out this.objFldXSL))
							{
								MSXML2.DOMDocument30 objXML = new MSXML2.DOMDocument30Class();
								objXML.validateOnParse = true;
								objXML.loadXML(xdoc.InnerXml);
								string resXML = objXML.transformNode(this.objFldXSL);
					
								Xceed.SmartUI.Controls.TabStrip.Tab currentTab = new Xceed.SmartUI.Controls.TabStrip.Tab();
								currentTab.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_FLDREPORT");
								currentTab.ImageIndex = 2;
								currentTab.Tag = resXML;
								this.tsDetails.Items.Add(currentTab);
							}
						}

						// LOAD AV XML
						System.Xml.XmlNode node_av = xdoc.SelectSingleNode("MESSAGE/ANTIVIRUS");
						// As with antispam, the antivirus tab needs both the MESSAGE/ANTIVIRUS
						// node and a true checked attribute.
						if (node_av != null && QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(node_av.Attributes, "checked"))
						{
							if (this.objAVXSL != null || QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.LoadXslt("PP4_AVHistory", out this.objAVXSL))
							{
								MSXML2.DOMDocument30 objXML = new MSXML2.DOMDocument30Class();
								objXML.validateOnParse = true;
								objXML.loadXML(xdoc.InnerXml);
								string resXML = objXML.transformNode(this.objAVXSL);
					
								Xceed.SmartUI.Controls.TabStrip.Tab currentTab = new Xceed.SmartUI.Controls.TabStrip.Tab();
								currentTab.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_AVREPORT");
								currentTab.ImageIndex = 3;
								currentTab.Tag = resXML;
								this.tsDetails.Items.Add(currentTab);
							}
						}

						// LOAD ARCHIVE XML
						System.Xml.XmlNode node_arc = xdoc.SelectSingleNode("MESSAGE/ARCHIVE");
						// The archive tab needs only the presence of MESSAGE/ARCHIVE; no checked
						// attribute is tested.
						if (node_arc != null)
						{
							if (this.objArcXSL != null || QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.LoadXslt("PP4_ArchHistory", out this.objArcXSL))
							{
								MSXML2.DOMDocument30 objXML = new MSXML2.DOMDocument30Class();
								objXML.validateOnParse = true;
								objXML.loadXML(xdoc.InnerXml);
								string resXML = objXML.transformNode(this.objArcXSL);
					
								Xceed.SmartUI.Controls.TabStrip.Tab currentTab = new Xceed.SmartUI.Controls.TabStrip.Tab();
								currentTab.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_ARCHREPORT");
								currentTab.ImageIndex = 4;
								currentTab.Tag = resXML;
								this.tsDetails.Items.Add(currentTab);
							}
						}
					}
					// Selecting the first tab raises tsDetails_SelectedItemChanged, which shows
					// the viewer and enables printing. With no tabs, both are turned off here
					// instead.
					if (this.tsDetails.Items.Count > 0)
						this.tsDetails.SelectedItem = this.tsDetails.Items[0];
					else
					{
						this.txtHTML.Visible = false;
						this.toolPrint.Enabled = false;
					}
				}
				else
				{
					this.txtHTML.Visible = false;
					this.toolPrint.Enabled = false;
				}
			}
			catch {}
			// Any exception above is swallowed. The flag is still cleared so later selections are
			// handled, but the strip keeps only the tabs added before the failure.
			this.Loading = false;
		}

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Ctrl+A selects every data row. BeginInit/EndInit group the clear and the adds
				// into one update of the grid.
				if (e.KeyCode == System.Windows.Forms.Keys.A && e.Modifiers == Keys.Control)
				{
					this.gridItems.BeginInit();
					this.gridItems.SelectedRows.Clear();
					foreach (Xceed.Grid.DataRow tmpRow in this.gridItems.DataRows)
						this.gridItems.SelectedRows.Add(tmpRow);
					this.gridItems.EndInit();
					return;
				}
				// Only the Apps (context menu) key goes on to open the menu. It is anchored at the
				// grid's Left/Top, which ShowItemContextMenu then maps from the grid's
				// coordinates.
				if (e.KeyCode != Keys.Apps)
					return;
				this.ShowItemContextMenu(sender, new Point(this.gridItems.Left, this.gridItems.Top));
			
			}
			catch (Exception exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException tmpFrm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp);
				tmpFrm.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only right-button releases open the menu. e.X/e.Y are relative to the sender,
				// either a cell or the grid, and ShowItemContextMenu maps them from that element.
				if (e.Button != System.Windows.Forms.MouseButtons.Right)
					return;
				this.ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException tmpFrm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp);
				tmpFrm.ShowDialog();
			}
		}

		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				// A right-click on a cell makes its row current. The selection is replaced by that
				// row only when the row is not already selected, so right-clicking inside a
				// multi-selection keeps it.
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell tmpCell = (Xceed.Grid.DataCell)sender;
					this.gridItems.CurrentRow = (Xceed.Grid.Row)tmpCell.ParentRow;
					if (!this.gridItems.SelectedRows.Contains(this.gridItems.CurrentRow))
					{
						this.gridItems.SelectedRows.Clear();
						this.gridItems.SelectedRows.Add(tmpCell.ParentRow);
					}
					// The point goes from the sender's coordinates to the screen and then to this
					// control's client area, where the menu bar is placed.
					pt = ((Xceed.Grid.VisualGridElement)tmpCell).PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = this.gridItems.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				// All items except Details need at least one selected row and Edit rights. Details
				// needs exactly one selected row, so with three rows selected and Edit rights
				// every item except Details shows.
				this.contextMenuItemWhitelistParent.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;
				this.contextMenuItemBlacklistParent.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;
				this.contextMenuItemSep1.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;
				this.contextMenuItemDetails.Visible = this.gridItems.SelectedRows.Count == 1 && this.Rights.Edit;
				this.contextMenuItemExport.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;
				this.contextMenuItemSep2.Visible = this.gridItems.SelectedRows.Count > 0 && this.Rights.Edit;

				// The menu bar is parented to this control with zero size and its parent item
				// hidden. It is then moved to the point and its drop-down opened, so only the
				// pop-up menu appears.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException tmpFrm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp);
				tmpFrm.ShowDialog();
			}
		}

		private void gridItems_Sorted(object sender, System.EventArgs e)
		{
			// Every sort widens the grid by one pixel, which raises a resize and layout of the
			// grid.
			this.gridItems.Width += 1;
		}
		#endregion

		#region Details Events
		private void toolBarMessage_Resize(object sender, System.EventArgs e)
		{
			// The caption gets the toolbar width minus the print button and a 10-pixel margin, but
			// never less than 150. For example, a 400-wide toolbar with a 60-wide button gives
			// 330, while a 200-wide toolbar gives 130, which is raised to 150.
			int intCtrWidth = this.toolBarMessage.Width - (this.toolPrint.Bounds.Width + 10);
			if (intCtrWidth > 150)
				this.lblDetailsCaption.Width = intCtrWidth;
			else
				this.lblDetailsCaption.Width = 150;
		}
		private void toolPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.txtHTML.print(false);
		}
		private void tsDetails_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Print stays disabled unless the chosen tab has a Tag to load, so it can never print
			// a stale or empty view.
			this.toolPrint.Enabled = false;
			if (this.tsDetails.SelectedItem != null)
			{
				if (this.tsDetails.SelectedItem.Tag != null)
				{
					this.txtHTML.Visible = true;
					// The Tag is the XSLT output string stored when the tab was built.
					this.txtHTML.LoadDocument(((object)this.tsDetails.SelectedItem.Tag).ToString());
					this.toolPrint.Enabled = true;
				}
				else
					this.txtHTML.Visible = false;
			}
			else
				this.txtHTML.Visible = false;
		}
		#endregion

		#region Detail Display Events
		private void DetailGrid_CollapsedChanged(object sender, System.EventArgs e)
		{
			Xceed.Grid.DetailGrid tmpDetailGrid = (Xceed.Grid.DetailGrid)sender;
			// Child rows are cleared and rebuilt on every expand, so reopening the grid never
			// duplicates them. Collapsing does nothing.
			if(!tmpDetailGrid.Collapsed)
			{
				tmpDetailGrid.DataRows.Clear();
				try
				{
					// get the data document
					System.Xml.XmlDocument xdoc = null;
					// The Tag is resolved the same three ways as in gridItems_SelectedRowsChanged.
					if (tmpDetailGrid.ParentDataRow.Tag is System.Xml.XmlDocument)
						xdoc = (XmlDocument)tmpDetailGrid.ParentDataRow.Tag;
					else if(tmpDetailGrid.ParentDataRow.Tag is string)
					{
						xdoc = new XmlDocument();
						xdoc.LoadXml(tmpDetailGrid.ParentDataRow.Tag.ToString());
					}
					else if (tmpDetailGrid.ParentDataRow.Tag is int)
					{
						CodeBase.Data4 dtaItem = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
						if (this.Folder.Component.Computer.Codebase.errorCode != 0)
						{
							QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
							frm.ShowDialog();
							frm.Dispose();
							// On a data error the detail grid is left with no rows.
							return;
						}
						CodeBase.Field4memo memXML = new Field4memo(dtaItem, "XML");
						// As above, the record is positioned before the memo is read, and the
						// table is closed only after parsing.
						dtaItem.go(Convert.ToInt32(tmpDetailGrid.ParentDataRow.Tag));
						xdoc = new XmlDocument();
						xdoc.LoadXml(memXML.str());
						dtaItem.close();
					}
					if (xdoc != null)
					{
						// The sender's isLicensed flag is read once for all recipients. A missing
						// SENDER element throws, and the catch below then leaves the detail grid
						// empty.
						bool blnIsSenderLicensed = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(xdoc.DocumentElement.SelectSingleNode("SENDER").Attributes, "isLicensed");
						// Builds one child row for each RECIPIENT child of the root, using that
						// element's email attribute.
						foreach(System.Xml.XmlNode tmpNode in xdoc.DocumentElement.SelectNodes("RECIPIENT"))
						{
							Xceed.Grid.DataRow childRow = tmpDetailGrid.DataRows.AddNew();
							childRow.Cells["RECIPIENT"].Value = tmpNode.Attributes["email"].Value;
							bool blnIsRecipLicensed = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(tmpNode.Attributes, "isLicensed");
							// The rule outcome is shown only when the sender or this recipient is
							// licensed; otherwise the row shows the delivered text with image 4.
							if(blnIsSenderLicensed || blnIsRecipLicensed)
							{
								System.Xml.XmlNode ndeRules = tmpNode.SelectSingleNode("RULES");
								if(ndeRules != null)
								{
									if(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeBoolValue(ndeRules.Attributes, "checked"))
									{
										int folderid = 0;
										string foldername = "";
										// A missing priActId reads as 0. Cases 0, 2 and 3 get
										// their own text and image, and any other value, including
										// 1, falls to default.
										switch(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.XmlGetAttributeIntValue(ndeRules.Attributes, "priActId", 0))
										{
											case 0: // Allow
												childRow.Cells["ACTION"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
												childRow.Cells["IMAGE"].Value = 4;
												break;
											case 2: // Move
												// The folder id is item 0 that GetMVString returns
												// for priActData. Its NAME is looked up in
												// PP4_MONITOR_FOLDERS by MONITOR_ID, so a value of
												// 12 queries MONITOR_ID=12.
												folderid = Convert.ToInt32(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetMVString(ndeRules.Attributes["priActData"].Value, 0));
												foldername = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID=" + folderid, "NAME");
												childRow.Cells["ACTION"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", foldername);
												childRow.Cells["IMAGE"].Value = 6;
												break;
											case 3: // Redirect
												childRow.Cells["ACTION"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", ndeRules.Attributes["priActData"].Value);
												childRow.Cells["IMAGE"].Value = 7;
												break;
											default:
												// For unlisted actions the recipient row takes the
												// parent row's image and action.
												childRow.Cells["IMAGE"].Value = ((Xceed.Grid.CellRow)tmpDetailGrid.ParentDataRow).Cells["IMAGE"].Value;
												childRow.Cells["ACTION"].Value = ((Xceed.Grid.CellRow)tmpDetailGrid.ParentDataRow).Cells["ACTION"].Value;
												break;
										}
									}
									else
									{
										childRow.Cells["IMAGE"].Value = ((Xceed.Grid.CellRow)tmpDetailGrid.ParentDataRow).Cells["IMAGE"].Value;
										childRow.Cells["ACTION"].Value = ((Xceed.Grid.CellRow)tmpDetailGrid.ParentDataRow).Cells["ACTION"].Value;
									}
								}
								else
								{
									childRow.Cells["IMAGE"].Value = ((Xceed.Grid.CellRow)tmpDetailGrid.ParentDataRow).Cells["IMAGE"].Value;
									childRow.Cells["ACTION"].Value = ((Xceed.Grid.CellRow)tmpDetailGrid.ParentDataRow).Cells["ACTION"].Value;
								}
							}
							else
							{
								childRow.Cells["IMAGE"].Value = 4;
								childRow.Cells["ACTION"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
							}
							// The row is committed before its Tag is set to the recipient
							// element's XML.
							childRow.EndEdit();
							childRow.Tag = tmpNode.OuterXml;
						}
					}
				}
				catch {}
			}
		}
		#endregion

		#region Filtering Rows
		private void cellvalueRow1IMAGE_Click(object sender, System.EventArgs e)
		{
			// Clicking the filter row's image cell clears every filter value and then re-runs
			// filtering over all rows.
			this.FilterRows(true);
		}

		private void cellvalueRow1SENDER_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// prevent the refresh until the value changes
				if (sender is Xceed.Grid.ValueCell)
				{
					// The cell's Tag holds the last applied value, so filtering runs only when the
					// value really differs. The Tag is updated first, so an equal value raised
					// later is ignored.
					if (((Xceed.Grid.ValueCell)sender).Value.ToString() != ((Xceed.Grid.ValueCell)sender).Tag.ToString())
					{
						((Xceed.Grid.ValueCell)sender).Tag = ((Xceed.Grid.ValueCell)sender).Value;
						this.FilterRows(false);
					}
				}
			}
			catch {}
		}

		private void FilterRows(bool ClearAllFiltering)
		{
			// The Loading guard also blocks the ValueChanged handlers from starting a nested pass
			// while the filter cells are reset below.
			if (this.Loading)
				return;

			this.Loading = true;
			this.Cursor = Cursors.WaitCursor;
			// DoEvents lets the wait cursor paint before the row loop starts.
			Application.DoEvents();
			try
			{
				if (ClearAllFiltering)
				{
					// Each Tag is set to the empty string before its Value, so the ValueChanged
					// comparison sees the two as equal and does not filter again.
					this.cellvalueRow1SENDER.Tag = "";
					this.cellvalueRow1SENDER.Value = "";
					this.cellvalueRow1RECIPIENTS.Tag = "";
					this.cellvalueRow1RECIPIENTS.Value = "";
					this.cellvalueRow1SUBJECT.Tag = "";
					this.cellvalueRow1SUBJECT.Value = "";
					this.cellvalueRow1ACTION.Tag = "";
					// The action filter goes back to the combo's first item. FilterRow ignores any
					// action text starting with "[", so a bracketed first item turns action
					// filtering off.
					if (((ComboBox)this.cellvalueRow1ACTION.CellEditor).Items.Count > 0)
					{
						((ComboBox)this.cellvalueRow1ACTION.CellEditor).SelectedIndex = 0;
						this.cellvalueRow1ACTION.Value = ((ComboBox)this.cellvalueRow1ACTION.CellEditor).Items[0].ToString();
					}
				}

				foreach (Xceed.Grid.DataRow tmpRow in this.gridItems.DataRows)
				{
					this.FilterRow(tmpRow);
				}
				// Scrolling to the top afterwards keeps the view from sitting on rows that may now
				// be hidden.
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);
			}
			catch {}
			this.Loading = false;
			this.Cursor = Cursors.Default;
		}
		private void FilterRow(Xceed.Grid.DataRow tmpRow)
		{
			try
			{
				// Once one filter rejects the row, shouldfilter skips the remaining checks. Empty
				// filter values match every row.
				bool shouldfilter = false;
				// The text filters are lowercased for case-insensitive prefix tests. The action
				// filter is kept as is and compared exactly.
				string sender = Utils.MiscUtils.GetNonNullCellValueString(this.cellvalueRow1SENDER.Value).ToLower();
				string recipients = Utils.MiscUtils.GetNonNullCellValueString(this.cellvalueRow1RECIPIENTS.Value).ToLower();
				string subject = Utils.MiscUtils.GetNonNullCellValueString(this.cellvalueRow1SUBJECT.Value).ToLower();
				string action = Utils.MiscUtils.GetNonNullCellValueString(this.cellvalueRow1ACTION.Value);

				if (sender.Length > 0 && !shouldfilter)
				{
					string submittedVal = tmpRow.Cells["SENDER"].Value.ToString().ToLower().Trim();
					if (!submittedVal.StartsWith(sender) && !Utils.MiscUtils.GetEmailDomain(submittedVal).StartsWith(sender))
						shouldfilter = true;
				}
				if (recipients.Length > 0 && !shouldfilter)
				{
					bool matchedAny = false;
					// Recipients are split on commas, and the row is kept if any one trimmed
					// address, or its domain, starts with the filter.
					string[] splitAddresses = tmpRow.Cells["RECIPIENTS"].Value.ToString().ToLower().Trim().Split(",".ToCharArray());
					foreach (string addr in splitAddresses)
					{
						if (addr.Trim().StartsWith(recipients) || Utils.MiscUtils.GetEmailDomain(addr.Trim()).StartsWith(recipients))
						{
							matchedAny = true;
							break;
						}
					}
					if (!matchedAny)
						shouldfilter = true;
				}
				if (subject.Length > 0 && !shouldfilter)
				{
					if (!tmpRow.Cells["SUBJECT"].Value.ToString().ToLower().Trim().StartsWith(subject))
						shouldfilter = true;
				}
				// Action filtering applies only to non-empty text that does not start with "[".
				// The cell must then equal it exactly, case included.
				if (action.Length > 0 &&
					!action.StartsWith("[") &&
					!shouldfilter)
				{
					if (!tmpRow.Cells["ACTION"].Value.ToString().Equals(action))
						shouldfilter = true;
				}

				// An exception, such as a null cell value, skips this assignment, so the row keeps
				// its previous visibility.
				tmpRow.Visible = !shouldfilter;
			}
			catch{}
		}
		#endregion

	}
}
