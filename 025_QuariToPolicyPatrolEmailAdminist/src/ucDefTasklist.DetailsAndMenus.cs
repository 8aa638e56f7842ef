/*
 * Handles the message-browsing side of the task list: picking a node in the message tree rebuilds
 * the detail tabs, switching tabs shows that tab's control, and context-menu items act on the
 * folder and the selected email. The tree handler first drops the per-message tabs and then
 * inserts new ones for a CDO body part, a CDO message, a TNEF object or a TNEF property. It always
 * inserts at index 0, so the tab added last ends up first. Each tab carries its display control in
 * Tag, and the tab handler, print button and tree handler all read that Tag to pick the control
 * type. WarningDisplayed and LastSelectedTab carry the HTML warning state from one tab change to
 * the next.
 */
using System.Collections;
using System.ComponentModel;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using System;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using CDO;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using ADODB;
using PP4_RedoLib;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// List of email to monitor that are about to be delivered.
	/// </summary>
	public partial class ucDefTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist
	{
		/// <summary>
		/// Handle click on the treeview. This loads and display details of a message.
		/// </summary>
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Application.DoEvents lets the wait cursor repaint before the slow decoding starts;
			// the finally block restores the default cursor even when an error is shown.
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();

            try
            {
                // Removes every tab whose HTML, RTF or text control has AlwaysShow false; tabs
                // with other Tag types, or with AlwaysShow true, survive from one selection to the
                // next. After RemoveAt the later items shift down, so i-- re-examines the same
                // index: with [A, B] both removable, i=0 removes A, B moves to 0, i becomes -1 and
                // the loop increment brings it back to 0 for B.
                for (int i = 0; i < tsDetails.Items.Count; i++)
                {
                    if (tsDetails.Items[i].Tag is ucMessageDetailsHTML)
                    {
                        if (!(tsDetails.Items[i].Tag as ucMessageDetailsHTML).AlwaysShow)
                        {
                            tsDetails.Items.RemoveAt(i);
                            i--;
                        }
                    }
                    else if (tsDetails.Items[i].Tag is ucMessageDetailsRTF)
                    {
                        if (!(tsDetails.Items[i].Tag as ucMessageDetailsRTF).AlwaysShow)
                        {
                            tsDetails.Items.RemoveAt(i);
                            i--;
                        }
                    }
                    else if (tsDetails.Items[i].Tag is ucMessageDetailsText)
                    {
                        if (!(tsDetails.Items[i].Tag as ucMessageDetailsText).AlwaysShow)
                        {
                            tsDetails.Items.RemoveAt(i);
                            i--;
                        }
                    }
                }

                // With no node selected, no new tabs are added and only the surviving tabs remain.
                if (treeviewItems.SelectedItem != null)
                {
                    // The Tag type of the selected node decides which tabs are built. The tabs
                    // added below all pass false as the last constructor argument.
                    if (treeviewItems.SelectedItem.Tag is CDO.IBodyPart)
                    {
                        // Extract and display the headers of the body part.
                        CDO.IBodyPart obp = (CDO.IBodyPart) treeviewItems.SelectedItem.Tag;
                        // The headers tab is inserted before any content tab, so the content tabs
                        // inserted afterwards end up in front of it.
                        Xceed.SmartUI.Controls.TabStrip.Tab header = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 0);
                        string headers = ExtractBodypartHeaders(obp.GetStream());
                        header.Tag = new ucMessageDetailsText(headers, false);
                        tsDetails.Items.Insert(0, header);

                        // The media type is lower-cased before comparing. Any type other than
                        // text/html or text/plain, such as an attachment, gets only the headers
                        // tab.
                        if (obp.ContentMediaType.ToLower().Equals("text/html"))
                        {
                            // If decoding or reading fails, the empty catch keeps the headers tab
                            // already added and adds no content tab, without telling the user.
                            try
                            {
                                // The system parameter decides which HTML tab comes first
                                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_FOLDER_HTMLTABFIRST", 0) == 1)
                                {
                                    // With the parameter at 1, the source tab is inserted and then
                                    // the HTML tab in front of it, giving HTML, HTML source,
                                    // Headers. Any other value, including the default 0 when the
                                    // parameter is unset, gives HTML source, HTML, Headers.
                                    ADODB.Stream istream = obp.GetDecodedContentStream();
                                    // Switching the ADODB stream to text type lets ReadText(-1)
                                    // return the whole decoded content as one string.
                                    istream.Type = StreamTypeEnum.adTypeText;
                                    string html = istream.ReadText(-1);

                                    Xceed.SmartUI.Controls.TabStrip.Tab sour = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 0);
                                    sour.Tag = new ucMessageDetailsText(html, false);
                                    tsDetails.Items.Insert(0, sour);

                                    Xceed.SmartUI.Controls.TabStrip.Tab sour2 = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 0);
                                    // The rendering control gets the same markup as the source
                                    // tab, plus a reference to the tree view.
                                    sour2.Tag = new ucMessageDetailsHTML(html, treeviewItems, false);
                                    tsDetails.Items.Insert(0, sour2);
                                }
                                else
                                {
                                    ADODB.Stream istream = obp.GetDecodedContentStream();
                                    istream.Type = StreamTypeEnum.adTypeText;
                                    string html = istream.ReadText(-1);

                                    Xceed.SmartUI.Controls.TabStrip.Tab sour2 = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 0);
                                    sour2.Tag = new ucMessageDetailsHTML(html, treeviewItems, false);
                                    tsDetails.Items.Insert(0, sour2);

                                    Xceed.SmartUI.Controls.TabStrip.Tab sour = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 0);
                                    sour.Tag = new ucMessageDetailsText(html, false);
                                    tsDetails.Items.Insert(0, sour);
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (obp.ContentMediaType.ToLower().Equals("text/plain"))
                        {
                            // Plain text gets one extra tab, in front of the headers tab; a read
                            // failure is swallowed as in the HTML case.
                            try
                            {
                                ADODB.Stream istream = obp.GetDecodedContentStream();
                                istream.Type = StreamTypeEnum.adTypeText;
                                string text = istream.ReadText(-1);

                                Xceed.SmartUI.Controls.TabStrip.Tab plain = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_PLAINTEXT"), 0);
                                plain.Tag = new ucMessageDetailsText(text, false);
                                tsDetails.Items.Insert(0, plain);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (treeviewItems.SelectedItem.Tag is CDO.IMessage)
                    {
                        // For a whole message, only the headers of its top-level body part are
                        // shown, with no content tab.
                        CDO.IMessage m = (CDO.IMessage) treeviewItems.SelectedItem.Tag;
                        CDO.IBodyPart bp = m.BodyPart;

                        Xceed.SmartUI.Controls.TabStrip.Tab headers = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 0);
                        string hdrs = ExtractBodypartHeaders(bp.GetStream());
                        headers.Tag = new ucMessageDetailsText(hdrs, false);
                        tsDetails.Items.Insert(0, headers);
                    }
                    else if (treeviewItems.SelectedItem.Tag is PP4_RedoLib.ITnefObject4)
                    {
                        PP4_RedoLib.ITnefObject4 to = (PP4_RedoLib.ITnefObject4) treeviewItems.SelectedItem.Tag;
                        // The headers come from the CDO body part the TNEF object belongs to, so
                        // the cast fails into the outer error box if BelongsTo is not a body part.
                        CDO.IBodyPart obp = (CDO.IBodyPart) to.BelongsTo;

                        Xceed.SmartUI.Controls.TabStrip.Tab headers = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 0);
                        // The displayed header text shows application/ms-tnef wherever the stored
                        // part says application/x-pptnf.
                        string hdrs = ExtractBodypartHeaders(obp.GetStream()).Replace("application/x-pptnf", "application/ms-tnef");
                        headers.Tag = new ucMessageDetailsText(hdrs, false);
                        tsDetails.Items.Insert(0, headers);
                    }
                    else if (treeviewItems.SelectedItem.Tag is PP4_RedoLib.ITnefProperty4)
                    {
                        // Only the first value of the property is shown; a property with zero
                        // values adds no tab.
                        PP4_RedoLib.ITnefProperty4 p = (PP4_RedoLib.ITnefProperty4) treeviewItems.SelectedItem.Tag;
                        PP4_RedoLib.ITnefPropertyValues4 pvs = (PP4_RedoLib.ITnefPropertyValues4) p.Children;
                        if (pvs.Count > 0)
                        {
                            PP4_RedoLib.ITnefPropertyValue4 pv = pvs[0];
                            byte[] data = (byte[]) pv.DecodedValue;
                            // Bytes are converted with the system default code page and only
                            // DecodedValueLength bytes are used, which can be fewer than the array
                            // holds.
                            string text = Encoding.Default.GetString(data, 0, pv.DecodedValueLength);

                            // A value starting with {\rtf in any letter case goes to an RTF tab;
                            // every other value is treated as HTML, so plain text stored in a
                            // property also appears in the HTML tabs.
                            if (text.ToLower().StartsWith("{\\rtf"))
                            {
                                // Show as RTF
                                Xceed.SmartUI.Controls.TabStrip.Tab rtf = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RTF"), 0);
                                rtf.Tag = new ucMessageDetailsRTF(text, false);
                                tsDetails.Items.Insert(0, rtf);
                            }
                            else
                            {
                                // The system parameter decides which HTML tab comes first
                                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_FOLDER_HTMLTABFIRST", 0) == 1)
                                {
                                    // Same ordering as for HTML body parts: parameter 1 leaves the
                                    // HTML tab in front of the source tab, anything else leaves
                                    // the source tab in front.
                                    Xceed.SmartUI.Controls.TabStrip.Tab source = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 0);
                                    source.Tag = new ucMessageDetailsText(text, false);
                                    tsDetails.Items.Insert(0, source);

                                    Xceed.SmartUI.Controls.TabStrip.Tab html = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 0);
                                    html.Tag = new ucMessageDetailsHTML(text, treeviewItems, false);
                                    tsDetails.Items.Insert(0, html);
                                }
                                else
                                {
                                    Xceed.SmartUI.Controls.TabStrip.Tab html = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 0);
                                    html.Tag = new ucMessageDetailsHTML(text, treeviewItems, false);
                                    tsDetails.Items.Insert(0, html);

                                    Xceed.SmartUI.Controls.TabStrip.Tab source = new Xceed.SmartUI.Controls.TabStrip.Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 0);
                                    source.Tag = new ucMessageDetailsText(text, false);
                                    tsDetails.Items.Insert(0, source);
                                }
                            }
                        }
                    }
                }

                // Makes the front tab active, which is the preferred content tab or, when none was
                // added, the first surviving tab.
                tsDetails.Items.SelectFirstItem();
            }
            catch (System.Exception ex)
            {
                // Errors from the outer block end up here with their message; the inner catches
                // around content decoding never reach it.
                MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTDISPLAYBODYPARTDETAILS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
		}

		/// <summary>
		/// Handle change on the tabs.
		/// </summary>
		private void tsDetails_SelectedItemChanged(object sender, System.EventArgs e)
		{
            try
            {
                if (tsDetails.SelectedItem != null)
                {
                    if (tsDetails.SelectedItem.Tag is ucMessageDetailsHTML)
                    {
                        // The warning applies only to the tab whose caption matches the localized
                        // HTML caption, not to the source tab. WarningDisplayed is set before
                        // asking, so the question is asked once; after a No, a later pick of the
                        // HTML tab loads without asking.
                        if (tsDetails.SelectedItem.Text.Equals(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML")))
                        {
                            if (!WarningDisplayed)
                            {
                                WarningDisplayed = true;
                                if (MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABSHTMLWARNING"), ResourceUtils.GetString("MSGBOX_CONFIRMATION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                {
                                    // Declining returns to the previously shown tab and leaves
                                    // LastSelectedTab unchanged.
                                    tsDetails.SelectedItem = LastSelectedTab;
                                    return;
                                }
                            }
                        }
                    }
                    

                    // LoadDocument runs each time an HTML tab is selected, not when the tab is
                    // built, so the markup is rendered only when viewed.
                    if (tsDetails.SelectedItem.Tag is ucMessageDetailsHTML)
                    {
                        (tsDetails.SelectedItem.Tag as ucMessageDetailsHTML).LoadDocument();
                    }

                    // The new control is added before the old ones are removed, and the loop keeps
                    // deleting index 0 until one control is left.
                    panelMessageDetails.Controls.Add((Control) tsDetails.SelectedItem.Tag);
                    while (panelMessageDetails.Controls.Count > 1)
                    {
                        panelMessageDetails.Controls.RemoveAt(0);
                    }
                }
                else
                {
                    panelMessageDetails.Controls.Clear();
                }

                // enable/disable toolbar button
                toolPrint.Enabled = (tsDetails.SelectedItem == null) ? false : true;
                // Recorded after every completed change, this is the tab restored when the HTML
                // warning is declined.
                LastSelectedTab = (Xceed.SmartUI.Controls.TabStrip.Tab)tsDetails.SelectedItem;
            }
            catch (System.Exception ex)
            {
                // Errors in tab switching are shown in the exception dialog along with the
                // folder's component.
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
        }

		/// <summary>
		/// Handle sorting problems: when a row has an icon, cells are not correctly
		/// sorted. Resize the whole grid to refresh all cells.
		/// </summary>
		private void gridItems_Sorted(object sender, System.EventArgs e)
		{
			// Changing the width forces every cell to repaint; the grid grows by one pixel on each
			// sort.
			gridItems.Width = gridItems.Width + 1;
		}

        #region Toolbar Button Handlers
        /// <summary>
        /// Prints the selecteed email content
        /// </summary>
        private void toolPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // Print is passed to the selected tab's control by type; a Tag of any other type
                // does nothing.
                if (tsDetails.SelectedItem != null && tsDetails.SelectedItem.Tag != null)
                {
                    if (tsDetails.SelectedItem.Tag is ucMessageDetailsHTML)
                    {
                        (tsDetails.SelectedItem.Tag as ucMessageDetailsHTML).Print();
                    }
                    else if (tsDetails.SelectedItem.Tag is ucMessageDetailsRTF)
                    {
                        (tsDetails.SelectedItem.Tag as ucMessageDetailsRTF).Print();
                    }
                    else if (tsDetails.SelectedItem.Tag is ucMessageDetailsText)
                    {
                        (tsDetails.SelectedItem.Tag as ucMessageDetailsText).Print();
                    }
                }
            }
            catch (System.Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }

        }
        #endregion

		/// <summary>
		/// Let the user create a new subfolder for this folder.
		/// </summary>
		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                // Needs both Owner and Create rights, and does nothing while the folder is still
                // loading.
                if (Rights.Owner)
                {
                    if (Loading)
                    {
                        return;
                    }

                    // Verify rights.
                    if (Rights.Create)
                    {
                        // The wizard is opened with empty strings and false for its remaining
                        // arguments.
                        Folder.NewItemWizard(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION"), "", "", false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
		}

		/// <summary>
		/// Let the user edit the attributes of this item.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                // Returns early while loading, before rights are checked.
                if (Loading)
                {
                    return;
                }

                // Verify rights.
                if (Rights.Owner)
                {
                    // Properties pages.
                    Control[] uiControls = Folder.Component.ComponentDescriptor.GetItemPropertyPages("");

                    // A null page list means no dialog; the view is refreshed only when the
                    // properties dialog returns true.
                    if (uiControls != null)
                    {
                        if (Folder.ItemProperties(FindForm(), uiControls, "", ResourceUtils.GetString("PP4_FOLDERS_PROPERTIES_CAPTION", Folder.Name), ResourceUtils.GetString("PP4_FOLDERS_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_FOLDERS_PROPERTIES_LBLTITLEDESC"), "", "", false))
                        {
                            UpdateInformation();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
		}

		/// <summary>
		/// Deletes the folder after the owner confirms, using the caption label text in the
		/// question. The folder must have no grid rows and no child items.
		/// </summary>
		private void contextMenuDeleteFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                if (Rights.Owner)
                {
                    // Confirm.
                    string[] saParms = new string[1]{lblCaption.Text};
                    if (MessageBox.Show(FindForm(), ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_QUESTION", saParms), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (gridItems.DataRows.Count > 0 || Folder.FolderNode.Items.Count > 0)
                        {
                            MessageBox.Show(FindForm(), ResourceUtils.GetString("TREEVIEWUTILS_DELETE_FOLDER_ERROR_FOLDERNOTEMPTY"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The database row in PP4_MONITOR_FOLDERS keyed by TAG_PK is deleted
                        // before the folder itself.
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "TAG_PK", Folder.FolderID);
                        Folder.DeleteFolder();
                    }
                }
            }
            catch (System.Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
		}

		/// <summary>
		/// Let the user refresh the contents of the window.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                // Reloads the folder contents; any failure goes to the exception dialog.
                UpdateInformation();
            }
            catch (System.Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
            }
		}

		/// <summary>
		/// Show the monitoring details of the email.
		/// </summary>
		private void contextMenuDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Acts only when exactly one row is selected; any other selection does nothing.
			if (gridItems.SelectedRows.Count == 1)
			{
				// The progress form is opened at once and closed in both branches below, before
				// the details dialog appears.
				ProgressFormEx f = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				ArrayList cached = new ArrayList();
				DataRow row = (DataRow) gridItems.SelectedRows[0];
				PPE_MonitoringCacheGroupedMessage cam = null;

				// A row Tag is either an already built grouped message or a string array that
				// GetGroupedMessage resolves together with the row's FOLDER_ID.
				if (row.Tag is PPE_MonitoringCacheGroupedMessage)
				{
					cam = (PPE_MonitoringCacheGroupedMessage) row.Tag;
				}
				else
				{
					cam = GetGroupedMessage(Convert.ToInt32(row.Cells["FOLDER_ID"].Value), (string[]) row.Tag, f);
				}
				
				if (cam != null)
				{
					// Put everything in the array
					foreach (PPE_MonitoringCacheMessage cm in cam)
					{
						// Only messages not yet delivered or deleted are listed; any entry whose
						// XmlContent fails to parse is skipped without notice.
						if (cm.DeliveredOrDeleted == false)
						{
							try
							{
								XmlDocument x = new XmlDocument();
								x.LoadXml(cm.XmlContent);
								cached.Add(x);
							}
							catch
							{
							}
						}
					}
				}

				// Display the cached messages.
				if (cached.Count > 0)
				{
					// The ArrayList is copied into a typed array because frmDetails takes
					// XmlDocument[].
					XmlDocument[] xml = new XmlDocument[cached.Count];
					for (int i = 0; i < cached.Count; i++)
					{
						xml[i] = (XmlDocument) cached[i];
					}

					frmDetails frm = new frmDetails(xml);
					f.CloseIt();
					frm.ShowDialog(FindForm());
				}
				else
				{
					// With nothing to show, only the progress form is closed.
					f.CloseIt();
				}
			}
		}

		/// <summary>
		/// Deliver the selected email.
		/// </summary>
		private void contextMenuItemDeliverNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The context-menu delivery reuses the deliver button handler, passing the menu's
			// sender and a new empty EventArgs.
			btnDeliver_Click(sender, new System.EventArgs());
		}
	}
}
