/*
 * Serves as the base for task-pad views. It stores the folder, its rights, a status-bar callback
 * and paging settings, and supplies virtual hooks that subclasses override to clear, refresh and
 * secure their content and to fill the toolbar and context menu. UpdateStatusbar forwards
 * item-count and zero-progress updates at once and sends only every 26th of the other updates. To
 * keep a selection through a reload, SaveAndClearGridSelection records the Tag strings of the
 * selected rows and empties the grid, the caller refills it, and RestoreGridSelection selects the
 * matching rows again.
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

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucBaseTaskpad : System.Windows.Forms.UserControl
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
        /// Number of progress-only updates since the last send, starting at 1. After 25 dropped
        /// calls the next one is sent and the counter goes back to 1.
        /// </summary>
        private int g_dummystatusbarupdctr = 1;
        private GridSearch gridsearch = null;
        /// <summary>
        /// Tag strings of the rows selected at the last save, each mapped to null. While this is
        /// null, RestoreGridSelection returns without changing the grid.
        /// </summary>
        private System.Collections.Hashtable gridselection = null;
        private bool g_enablepaging = false;
        private PP_PagingInformation g_paginginfo = null;
		#endregion

		public ucBaseTaskpad()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            ResourceUtils.UpdateFont(this);
		}

        #region public properties
        /// <summary>
        /// UpdateStatusbar's catch block reads Folder.Component from this.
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
        /// When this is null, UpdateStatusbar does nothing and does not advance the counter.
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

        /// <summary>
        /// The default removes every toolbar item, so a view that adds nothing shows an empty
        /// toolbar. A null toolbar is ignored.
        /// </summary>
        public virtual void UpdateToolbar(SmartToolBar toolbar)
        {
            if (toolbar != null)
            {
                toolbar.Items.Clear();
            }
        }

        /// <summary>
        /// The default removes all menu items. A null menu is ignored.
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
        #endregion

        public bool Loading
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
                return gridsearch;
            }
            set
            {
                gridsearch = value;
            }
        }

        #region public functions
        /// <summary>
        /// Invokes the StatusBarEvent delegate dynamically, with this control and a new
        /// PP_StatusBarUpdateExEventArgs as arguments. For example, repeated calls with an empty
        /// Itemcount and Progress 70 reach the handler only once in 26 calls.
        /// </summary>
        public virtual void UpdateStatusbar(string Text, string Itemcount, int Progress)
        {
            try
            {
                if (g_statusbarexeventhandler != null)
                {
                    // Itemcount.Length is read first, so a null Itemcount throws and ends in the
                    // exception dialog below.
                    if ((Itemcount.Length > 0) ||
                        (Progress == 0) ||
                        (g_dummystatusbarupdctr > 25))
                    {
                        object [] p = new object [2] ;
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
        /// Keeps one hashtable and clears it on each call, so only the newest selection survives.
        /// Rows with a null Tag are skipped, and a Tag string that repeats is stored only once.
        /// </summary>
        public void SaveAndClearGridSelection(GridControl grid)
        {
            if (gridselection == null)
            {
                gridselection = new System.Collections.Hashtable();
            }
            else
            {
                gridselection.Clear();
            }

            foreach (DataRow r in grid.SelectedRows)
            {
                if ((r.Tag != null) &&
                    (!gridselection.ContainsKey(r.Tag.ToString())))
                {
                    gridselection.Add(r.Tag.ToString(), null);
                }
            }

            // The grid is emptied after the capture, and the caller refills it before restoring.
            grid.DataRows.Clear();
        }

        /// <summary>
        /// Makes every row visible and adds the saved rows to the existing selection. CurrentRow is
        /// not moved. If nothing is selected afterwards, the grid scrolls to the bottom.
        /// </summary>
        public void RestoreGridSelection(GridControl grid)
        {
            if (gridselection == null)
            {
                return;
            }

            foreach (DataRow r in grid.DataRows)
            {
                r.Visible = true;
                if (r.Tag != null)
                {
                    if (gridselection.ContainsKey(r.Tag.ToString()))
                    {
                        grid.SelectedRows.Add(r);
                    }
                }
            }
            if (grid.SelectedRows.Count == 0)
            {
                grid.Scroll(ScrollDirection.Bottom);
            }

            // Each call widens the grid by one pixel, which raises a resize on it. The width is
            // not set back here.
            grid.Width++;
        }

        /// <summary>
        /// Makes all rows visible, clears the selection and scrolls to the bottom, with no
        /// BeginInit/EndInit batching. The saved selection set is kept.
        /// </summary>
        public void RestoreGrid(GridControl grid)
        {
            foreach (DataRow r in grid.DataRows)
            {
                r.Visible = true;
            }
            grid.SelectedRows.Clear();
            grid.Scroll(ScrollDirection.Bottom);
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
