/*
 * Builds the computer tree for the administration window and swaps the task view shown beside it.
 * The tree starts with a root node and gets one child per computer listed in the current user's
 * registry. Each child carries a PP_Computer in its Tag, which AutoConnect later reads to decide
 * what to connect. SwitchTaskView keeps two static fields across calls, the last accepted node and
 * a one-shot skip flag, so a failed validation can put the old selection back without switching
 * views. Every method except AutoConnect catches exceptions and shows them in an frmException
 * dialog instead of rethrowing.
 */
using System;
using Xceed;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using System.Windows.Forms;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;

namespace QuariTo.PolicyPatrol.Email.Administration
{
	public class NodeUtils
	{
        #region Private Members

        /// <summary>
        /// Node that was selected at the last accepted switch. It is static, so it is shared by
        /// every caller, and it is used to put the selection back when the outgoing task list
        /// rejects leaving.
        /// </summary>
        private static Node		p_lastNode	= null;
        /// <summary>
        /// One-shot flag, set just before the previous node is reselected; the next SwitchTaskView
        /// call clears it and returns at once without touching the panel.
        /// </summary>
        private static Boolean  p_skipswitch = false;

        #endregion

        #region Functions

        /// <summary>
        /// The root keeps a null Tag, so AutoConnect's "Tag is PP_Computer" test skips it. If the
        /// resource lookup throws, the dialog is shown and the partly set node is still returned.
        /// </summary>
        public static Node CreateRootNode()
        {
            Node rNode = new Node();

            try
            {
                rNode.Text = ResourceUtils.GetString("FRM_MAINFORM_ROOTNODE_CAPTION");        
                rNode.ImageIndex = 0;
                rNode.Tag = null;
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }

            return rNode;
        }

        public static void CreateComputerNodes(Node rootNode)
        {
            try
            {
                // The key is opened read-only first and created only when absent, so a first run
                // gets an empty computer list instead of a null key.
                RegistryKey host = Registry.CurrentUser.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Computers");

                if (host == null)
                {
                    host = Registry.CurrentUser.CreateSubKey("Software\\QuariTo\\Policy Patrol\\5\\Computers");
                }

                if (host != null)
                {
                    // Each subkey name becomes both the node text and the computer name passed to
                    // PP_Computer.
                    string[] subkeynames = host.GetSubKeyNames();

                    foreach(string key in subkeynames)
                    {
                        RegistryKey comp = host.OpenSubKey(key);

                        if (comp != null)
                        {
                            // A missing Desc becomes "" and a missing IP becomes localhost. A
                            // value stored as a non-string type makes the cast throw, which stops
                            // the loop and leaves the remaining computers unloaded.
                            string desc   = (string) comp.GetValue("Desc");
                            
                            if (desc == null) desc = "";

                            string ip     = (string) comp.GetValue("IP");

                            if (ip == null) ip = "localhost";

                            // Convert of a missing (null) value gives 0, so Port and RemotePort
                            // default to 0. The flags are true only for exactly 1: a missing flag
                            // or a value of 2 reads as false.
                            int port      = Convert.ToInt32(comp.GetValue("Port"));
                            int rport     = Convert.ToInt32(comp.GetValue("RemotePort"));
                            bool islocal  = Convert.ToInt16(comp.GetValue("IsLocal")) == 1;
                            bool autoconn = Convert.ToInt16(comp.GetValue("AutoConnect")) == 1;
        
                            Node node = new Node();

                            node.Text = key;
                            node.ImageIndex = 1;
                            // Keeps an ampersand in a computer name from being taken as a mnemonic
                            // marker.
                            node.UseMnemonic = false;

                            node.Tag = new PP_Computer(node, key, desc, ip, port, rport, islocal, autoconn);

                            comp.Close();

                            rootNode.Items.Add(node);
                        }
                    }

                    host.Close();
                    // The root is expanded only when the Computers key could be opened or created.
                    rootNode.Expanded = true;
                 }

            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }

        }

        /// <summary>
        /// Every switch follows the same order. The outgoing task list is validated first, then the
        /// new view is configured and added, the old controls are told they are leaving and
        /// removed, the toolbar is rebuilt, and finally the view loads its data.
        /// </summary>
        public static void SwitchTaskView(Panel ParentPanel,SmartTreeView treeview,SmartToolBar mainToolbar,PopupMenuItem contextMenu,Xceed.SmartUI.Controls.MenuBar.SmartMenuBar mainMenu, Control newTaskview,PP_Folder folder)
        {
            // The wait cursor is set outside the try, and the finally block restores it on every
            // path, including the early returns.
            ParentPanel.FindForm().Cursor = Cursors.WaitCursor;

            try
            {

                // This is the call caused by the reselection below, so the view that failed
                // validation stays in place.
                if (p_skipswitch)
                {
                    p_skipswitch = false;                    
                    return;
                }

                // Only an outgoing task list can block a switch, and only after a first switch has
                // recorded a node; task pads are never validated.
                if ((p_lastNode != null) && (ParentPanel.Controls.Count > 0))
                {
                    if (ParentPanel.Controls[0] is ucBaseTasklist)
                    {
                        if (!((ucBaseTasklist)ParentPanel.Controls[0]).ValidateInformation(true))
                        {
                            // The flag is set before SelectedItem is assigned, so any switch that
                            // assignment triggers is skipped.
                            p_skipswitch = true;                        
                            treeview.SelectedItem = p_lastNode;

                            return;
                        }
                    }
                }

                // The node is recorded only after validation passes, so a rejected selection never
                // becomes the one to return to.
                p_lastNode = (Node)treeview.SelectedItem;

                if (folder != null)
                {
                    // Without View rights, the requested view is replaced by a ucForbidden pad
                    // bound to the same folder.
                    PP_FolderRights rights = folder.GetFolderRights();

                    if (!rights.View) 
                    {
                        newTaskview = new ucForbidden();
                        
                        ((ucBaseTaskpad)newTaskview).Folder = folder;
                        ((ucBaseTaskpad)newTaskview).UpdateSecurity();          
                        ((ucBaseTaskpad)newTaskview).UpdateContextMenu(contextMenu);
                        
                        newTaskview.Dock = DockStyle.Fill;
                        // The new control is added before the old ones are removed. The loop then
                        // drops index 0 until one control is left, so the newest survives. For
                        // example, [old] becomes [old, new] and then [new], and old gets Leaving()
                        // and LeftControl = true first.
                        ParentPanel.Controls.Add(newTaskview);
                        
                        while (ParentPanel.Controls.Count > 1)
                        {
                            if (ParentPanel.Controls[0] is ucBaseTaskpad)
                            {
                                ((ucBaseTaskpad)ParentPanel.Controls[0]).Leaving();
                                ((ucBaseTaskpad)ParentPanel.Controls[0]).LeftControl = true;
                            }
                            else if (ParentPanel.Controls[0] is ucBaseTasklist)
                            {
                                ((ucBaseTasklist)ParentPanel.Controls[0]).Leaving();
                                ((ucBaseTasklist)ParentPanel.Controls[0]).LeftControl = true;
                            }

                            ParentPanel.Controls.RemoveAt(0);
                        }

                        // The toolbar is emptied and refilled by the new view while updates are
                        // suspended, so only the final item set is drawn.
                        mainToolbar.SuspendUpdate();
                        mainToolbar.Items.Clear();

                        ((ucBaseTaskpad)newTaskview).UpdateToolbar(mainToolbar);

                        mainToolbar.ResumeUpdate();
                        mainToolbar.Refresh();

                        // Pending messages are processed so the new view is painted before
                        // UpdateInformation loads its data.
                        Application.DoEvents();
                        ((ucBaseTaskpad)newTaskview).UpdateInformation();

                        // Returning here skips the branches below, so the requested view is never
                        // shown for a forbidden folder.
                        return;
                    }
                }

                if (newTaskview is ucBaseTaskpad)
                {
                    ((ucBaseTaskpad)newTaskview).LeftControl = false;
                    ((ucBaseTaskpad)newTaskview).Folder = folder;

                    ((ucBaseTaskpad)newTaskview).ClearInformation();
                    ((ucBaseTaskpad)newTaskview).UpdateSecurity();          
                    ((ucBaseTaskpad)newTaskview).UpdateContextMenu(contextMenu);
                    
                    // LeftControl was set to false above because removal sets it to true and the
                    // same control may be shown again. ClearInformation runs before any new data
                    // is loaded.
                    newTaskview.Dock = DockStyle.Fill;
                    ParentPanel.Controls.Add(newTaskview);
                    
                    while (ParentPanel.Controls.Count > 1)
                    {
                        if (ParentPanel.Controls[0] is ucBaseTaskpad)
                        {
                            ((ucBaseTaskpad)ParentPanel.Controls[0]).Leaving();
                            ((ucBaseTaskpad)ParentPanel.Controls[0]).LeftControl = true;
                        }
                        else if (ParentPanel.Controls[0] is ucBaseTasklist)
                        {
                            ((ucBaseTasklist)ParentPanel.Controls[0]).Leaving();
                            ((ucBaseTasklist)ParentPanel.Controls[0]).LeftControl = true;
                        }

                        ParentPanel.Controls.RemoveAt(0);
                    }

                    mainToolbar.SuspendUpdate();
                    mainToolbar.Items.Clear();

                    ((ucBaseTaskpad)newTaskview).UpdateToolbar(mainToolbar);

                    mainToolbar.ResumeUpdate();
                    mainToolbar.Refresh();

                    Application.DoEvents();
                    ((ucBaseTaskpad)newTaskview).UpdateInformation();
                }
                else if (newTaskview is ucBaseTasklist)
                {
                    ((ucBaseTasklist)newTaskview).LeftControl = false;
                    ((ucBaseTasklist)newTaskview).Folder = folder;

                    ((ucBaseTasklist)newTaskview).ClearInformation();
                    ((ucBaseTasklist)newTaskview).UpdateSecurity();          
                    ((ucBaseTasklist)newTaskview).UpdateContextMenu(contextMenu);

                    // Same sequence as the task pad branch, through ucBaseTasklist. A control of
                    // neither type changes nothing in the panel, although p_lastNode has already
                    // been updated.
                    newTaskview.Dock = DockStyle.Fill;
                    ParentPanel.Controls.Add(newTaskview);
                    
                    while (ParentPanel.Controls.Count > 1)
                    {
                        if (ParentPanel.Controls[0] is ucBaseTaskpad)
                        {
                            ((ucBaseTaskpad)ParentPanel.Controls[0]).Leaving();
                            ((ucBaseTaskpad)ParentPanel.Controls[0]).LeftControl = true;
                        }
                        else if (ParentPanel.Controls[0] is ucBaseTasklist)
                        {
                            ((ucBaseTasklist)ParentPanel.Controls[0]).Leaving();
                            ((ucBaseTasklist)ParentPanel.Controls[0]).LeftControl = true;
                        }

                        ParentPanel.Controls.RemoveAt(0);
                    }

                    mainToolbar.SuspendUpdate();
                    mainToolbar.Items.Clear();

                    ((ucBaseTasklist)newTaskview).UpdateToolbar(mainToolbar);

                    mainToolbar.ResumeUpdate();
                    mainToolbar.Refresh();

                    Application.DoEvents();
                    ((ucBaseTasklist)newTaskview).UpdateInformation();

                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
            finally
            {
                ParentPanel.FindForm().Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards the context-menu opening to the current view; controls of any other type are
        /// ignored.
        /// </summary>
        public static void PoppingContextMenu(Control newTaskview)
        {
            try
            {
                if (newTaskview is ucBaseTaskpad)
                {
                    ((ucBaseTaskpad)newTaskview).PoppingContextMenu();
                }
                else if (newTaskview is ucBaseTasklist)
                {
                    ((ucBaseTasklist)newTaskview).PoppingContextMenu();
                }
            }
            catch (Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// A computer connects when its AutoConnect flag is set, or when it is local and RunWizard
        /// is not Connect. For example, a local computer without AutoConnect connects unless
        /// RunWizard is Connect. This method has no catch, so exceptions from Connect reach the
        /// caller.
        /// </summary>
        public static void AutoConnect(Node rootNode,PP_RunConfigEnum RunWizard)
        {                        
            foreach(Node nd in rootNode.Items) 
            {                
                if (nd.Tag is PP_Computer)
                {
                    if (((PP_Computer)nd.Tag).AutoConnect || (((PP_Computer)nd.Tag).IsLocal && (RunWizard != PP_RunConfigEnum.Connect)))
                    {
                        // The identity is read again for each connecting computer. The account
                        // name and the Administrator membership are passed to Connect.
                        System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                        System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);

                        bool AdminGroup = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
						string createdBy = identity.Name;

                        ((PP_Computer)nd.Tag).Connect(createdBy, AdminGroup, false, false, true, RunWizard);
                    }
                }
            }
        }

        #endregion
    }
}
