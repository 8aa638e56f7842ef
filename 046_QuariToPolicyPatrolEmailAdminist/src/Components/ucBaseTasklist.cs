/*
 * Serves as the base for task-list views. It holds the current folder, its rights, a status-bar
 * callback and paging settings, and offers virtual hooks that a subclass overrides to clear,
 * refresh, validate and secure its content, fill toolbars and context menus, and move items.
 * Status text goes through UpdateStatusbar, which sends every update that has an item count or
 * zero progress and thins out the other progress updates. The grid helpers keep a selection across
 * a reload: SaveAndClearGridSelection records the Tag strings of the selected rows and empties the
 * grid, the caller refills the grid, and RestoreGridSelection reselects the rows whose Tag
 * matches.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Collections;
using Xceed.Utils.Collections;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucBaseTasklist : System.Windows.Forms.UserControl
	{
		#region local variables
        private System.ComponentModel.Container components = null;
        private PP_Folder g_folder = null;
        private PP_FolderRights g_folderrights = null;
        private PP_StatusBarUpdateExEventHandler g_statusbarexeventhandler = null;
        private bool g_loading = false;
        private bool g_exitingapp = false;
        private bool g_left = false;
        private int g_dummyctr = 0;
        /// <summary>
        /// Counts the progress-only updates since the last one that was sent. It starts at 1 and is
        /// reset to 1 after each send, so 25 such calls are dropped and the 26th is forwarded.
        /// </summary>
        private int g_dummystatusbarupdctr = 1;
        private GridSearch g_gridsearch = null;
        /// <summary>
        /// Keys are Tag.ToString() of the rows selected at the last SaveAndClearGridSelection, and
        /// the values are null. The field stays null until that method first runs, and until then
        /// RestoreGridSelection does nothing.
        /// </summary>
        private System.Collections.Hashtable g_gridselection = null;
        private bool g_enablepaging = false;
        private PP_PagingInformation g_paginginfo = null;
		#endregion

		public ucBaseTasklist()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            ResourceUtils.UpdateFont(this);
        }

        #region public properties
        public virtual bool Loading
        {
            get
            {
                return g_loading;
            }
            set
            {
                g_loading = value;
            }
        }

        /// <summary>
        /// Besides subclasses, UpdateStatusbar's error path reads this to pass Folder.Component to
        /// frmException.
        /// </summary>
        public virtual PP_Folder Folder
        {
            get
            {
                return g_folder;
            }
            set
            {
                g_folder = value;
            }
        }

        public virtual PP_FolderRights Rights
        {
            get
            {
                return g_folderrights;
            }
            set
            {
                g_folderrights = value;
            }
        }

        /// <summary>
        /// While this is null, UpdateStatusbar returns at once and leaves the skip counter
        /// unchanged.
        /// </summary>
        public virtual PP_StatusBarUpdateExEventHandler StatusBarEvent
        {
            get
            {
                return g_statusbarexeventhandler;
            }
            set
            {
                g_statusbarexeventhandler = value;
            }
        }

        /// <summary>
        /// The default view offers no context menu.
        /// </summary>
        public virtual System.Windows.Forms.ContextMenu DefaultContextMenu
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region public functions
        public virtual void ClearInformation()
        {
        }

        public virtual void UpdateSecurity()
        {
        }

        public virtual void UpdateInformation()
        {
        }

        public virtual bool ValidateInformation(bool ShowMessages)
        {
            return true;
        }

        /// <summary>
        /// The default leaves the toolbar untouched, unlike UpdateContextMenu, which empties its
        /// menu.
        /// </summary>
        public virtual void UpdateToolbar(SmartToolBar toolbar)
        {
        }

        /// <summary>
        /// The default leaves the given menu with no items. A null menu is ignored.
        /// </summary>
        public virtual void UpdateContextMenu(PopupMenuItem contextMenu)
        {
            if (contextMenu != null)
            {
                contextMenu.Items.Clear();
            }
        }

        public virtual void PoppingContextMenu()
        {
        }

        public virtual void Leaving()
        {
        }

        /// <summary>
        /// The default accepts every move by returning true and does nothing itself.
        /// </summary>
        public virtual bool MoveItem(string ItemName, int ItemID, int NewFolderID, string DestFolderName, System.Windows.Forms.DragDropEffects effect)
        {
            return true;
        }
        #endregion

        #region public properties
        public int DummyCtr1
        {
            get
            {
                return g_dummyctr;
            }
            set
            {
                g_dummyctr = value;
            }
        }

        public bool ExitingApp
        {
            get
            {
                return g_exitingapp;
            }
            set
            {
                g_exitingapp = value;
            }
        }

        public bool LeftControl
        {
            get
            {
                return g_left;
            }
            set
            {
                g_left = value;
            }
        }

        public GridSearch gridSearch
        {
            get
            {
                return g_gridsearch;
            }
            set
            {
                g_gridsearch = value;
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Sends the update to the StatusBarEvent delegate through DynamicInvoke, passing this
        /// control as the sender and a new PP_StatusBarUpdateExEventArgs. For example, a run of
        /// calls with Itemcount "" and Progress 40 is passed on only on every 26th call. A call
        /// with Itemcount "12" is always sent and resets the counter.
        /// </summary>
        public virtual void UpdateStatusbar(string Text, string Itemcount, int Progress)
        {
            try
            {
                if (g_statusbarexeventhandler != null)
                {
                    // Itemcount must not be null here, because .Length is read before any other
                    // test.
                    if ((Itemcount.Length > 0) ||
                        (Progress == 0) ||
                        (g_dummystatusbarupdctr > 25))
                    {
                        object [] p = new object[2] ;
                        p[0] = this ;
                        p[1] = new PP_StatusBarUpdateExEventArgs(Text, Itemcount, Progress) ;
                        g_statusbarexeventhandler.DynamicInvoke(p) ;
                        g_dummystatusbarupdctr = 1;
                    }
                    else
                    {
                        g_dummystatusbarupdctr++;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Removes all data rows and does not record the selection.
        /// </summary>
        public void ClearGrid(GridControl grid)
        {
            grid.DataRows.Clear();
        }

        /// <summary>
        /// Reuses one hashtable and clears it first, so only the latest selection is kept. Rows
        /// with a null Tag are skipped, and rows whose Tag strings are equal are stored once,
        /// because Hashtable.Add would throw on a duplicate key.
        /// </summary>
        public void SaveAndClearGridSelection(GridControl grid)
        {
            if (g_gridselection == null)
            {
                g_gridselection = new System.Collections.Hashtable();
            }
            else
            {
                g_gridselection.Clear();
            }

            foreach (DataRow r in grid.SelectedRows)
            {
                if ((r.Tag != null) &&
                    (!g_gridselection.ContainsKey(r.Tag.ToString())))
                {
                    g_gridselection.Add(r.Tag.ToString(), null);
                }
            }

            // The rows are removed after they are captured, so the caller must refill the grid
            // before calling RestoreGridSelection.
            grid.DataRows.Clear();
        }

        /// <summary>
        /// Makes every row visible and adds the rows whose Tag string was saved to the current
        /// selection, without clearing it first. CurrentRow ends on the last matching row in
        /// DataRows order. If nothing is selected afterwards, the grid scrolls to the bottom.
        /// </summary>
        public void RestoreGridSelection(GridControl grid)
        {
            if (g_gridselection == null)
            {
                return;
            }

            foreach (DataRow r in grid.DataRows)
            {
                r.Visible = true;
                if (r.Tag != null)
                {
                    if (g_gridselection.ContainsKey(r.Tag.ToString()))
                    {
                        grid.SelectedRows.Add(r);
                        grid.CurrentRow = r;
                    }
                }
            }
            if (grid.SelectedRows.Count == 0)
            {
                grid.Scroll(ScrollDirection.Bottom);
            }
        }

        /// <summary>
        /// Shows all rows between BeginInit and EndInit, scrolls to the bottom, and clears the
        /// selection after EndInit. The saved selection set is left as it is.
        /// </summary>
        public void RestoreGrid(GridControl grid)
        {
            grid.BeginInit();
            foreach (DataRow r in grid.DataRows)
            {
                r.Visible = true;
            }
            grid.Scroll(ScrollDirection.Bottom);

            grid.EndInit();

            grid.SelectedRows.Clear();
        }

        public bool EnablePaging
        {
            get
            {
                return g_enablepaging;
            }
            set
            {
                g_enablepaging = value;
            }
        }

        public PP_PagingInformation PagingInformation
        {
            get
            {
                return g_paginginfo;
            }
            set
            {
                g_paginginfo = value;
            }
        }
        #endregion

        #region Component Designer generated code
        // Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
