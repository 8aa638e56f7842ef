/*
 * Builds a tree of monitoring-cache folders from two CodeBase tables read over a client
 * connection. It walks every row of PP4_MONITOR_FOLDERS and looks up the matching PP4_FOLDERS
 * record to learn the folder's parent. Rows with auto-clean switched on also get an action built
 * from their span, action and notification columns. Each folder is added under its parent if that
 * parent is already in the collection, otherwise at the top level, and the method waits for every
 * new folder to finish initializing before reading the next row.
 */
using CodeBase;

using QuariTo.PolicyPatrol.Email;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonEdit;
using Xceed.SmartUI.Controls.DateTimePicker;
using Xceed.SmartUI.Controls.OutlookBar;
using Xceed.SmartUI.Controls.ShellObjectView;
using Xceed.SmartUI.Controls.SimpleEdit;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTasklist : ucBaseTasklist
	{
		#region private methods

		#region ReadMonitoringFolderList
		/// <summary>
		/// Returns the folder collection only after every row has been read; any exception is
		/// rethrown, so no partly built collection reaches the caller.
		/// </summary>
		private PPE_MonitoringCacheFolders ReadMonitoringFolderList()
		{
			// Declared outside the try so the finally block can close whichever tables were
			// opened.
			PPE_MonitoringCacheFolders buffPPE_MonitoringCacheFolders = null;
			Code4 cb = null;
			Data4 folders = null;
			Data4 monitor_folders = null;
			try
			{
				buffPPE_MonitoringCacheFolders = new PPE_MonitoringCacheFolders();
				cb = new Code4();
				cb.autoOpen = 1;
				cb.optimize = 1;
				cb.compatibility = 30;
				cb.errOff = 1;
				cb.errDefaultUnique = 20;
				cb.accessMode = 0;
				cb.readOnly = 0;
				cb.readLock = 0;
				cb.lockAttempts = 60;
				cb.lockDelay = 100;
				cb.lockEnforce = 1;
				cb.memStartBlock = 20;
				// Connects to the server at the component computer's IP and port, with the port
				// passed as a string.
				cb.connect(Folder.Component.Computer.IP, Folder.Component.Computer.Port.ToString(), "<USER>", "<PASSWORD>", "");
				folders = new Data4(cb, "PP4_FOLDERS.dbf");
				monitor_folders = new Data4(cb, "PP4_MONITOR_FOLDERS.dbf");
				new Field4(folders, "FOLDER_ID");
				Field4 pp4_folders_parent_id = new Field4(folders, "PARENT_ID");
				Field4 pp4_monitor_folders_monitor_id = new Field4(monitor_folders, "MONITOR_ID");
				Field4 pp4_monitor_folders_name = new Field4(monitor_folders, "NAME");
				Field4 pp4_monitor_folders_desc = new Field4(monitor_folders, "DESC");
				Field4 pp4_monitor_folders_path = new Field4(monitor_folders, "PATH");
				Field4 pp4_monitor_folders_autoclean = new Field4(monitor_folders, "AUTOCLEAN");
				Field4 pp4_monitor_folders_auto_span = new Field4(monitor_folders, "AUTO_SPAN");
				Field4 pp4_monitor_folders_action = new Field4(monitor_folders, "ACTION");
				Field4 pp4_monitor_folders_moveto_id = new Field4(monitor_folders, "MOVETO_ID");
				Field4 pp4_monitor_folders_not_from = new Field4(monitor_folders, "NOT_FROM");
				Field4 pp4_monitor_folders_not_snd = new Field4(monitor_folders, "NOT_SND");
				Field4 pp4_monitor_folders_snd_id = new Field4(monitor_folders, "SND_ID");
				Field4 pp4_monitor_folders_not_snm = new Field4(monitor_folders, "NOT_SNM");
				Field4 pp4_monitor_folders_snm_id = new Field4(monitor_folders, "SNM_ID");
				Field4 pp4_monitor_folders_not_adm = new Field4(monitor_folders, "NOT_ADM");
				Field4 pp4_monitor_folders_adm_id = new Field4(monitor_folders, "ADM_ID");
				Field4 pp4_monitor_folders_not_oth = new Field4(monitor_folders, "NOT_OTH");
				Field4 pp4_monitor_folders_oth_id = new Field4(monitor_folders, "OTH_ID");
				Field4 pp4_monitor_folders_oth_email = new Field4(monitor_folders, "OTH_EMAIL");
				Field4 pp4_monitor_folders_not_rcp = new Field4(monitor_folders, "NOT_RCP");
				Field4 pp4_monitor_folders_rcp_id = new Field4(monitor_folders, "RCP_ID");
				Field4 pp4_monitor_folders_not_rcm = new Field4(monitor_folders, "NOT_RCM");
				Field4 pp4_monitor_folders_rcm_id = new Field4(monitor_folders, "RCM_ID");
				// Selecting PK_TAG makes the seek below search folder records by that tag, and a
				// successful seek moves the current folder record onto the match so PARENT_ID
				// reads that folder's parent.
				folders.select("PK_TAG");
				monitor_folders.top();
				while (monitor_folders.eof() == 0)
				{
					// CodeBase returns 0 from seek when the key is found, so monitor rows without
					// a matching folder record are skipped.
					if (folders.seek(pp4_monitor_folders_monitor_id.getInt()) == 0)
					{
						PPE_MonitoringCacheFolderAction buffAction = null;
						// Only rows with AUTOCLEAN exactly 1 get an action; for all other rows
						// buffAction stays null.
						if (pp4_monitor_folders_autoclean.getInt() == 1)
						{
							TimeSpan buffautoTimeSpan = new TimeSpan(365, 0, 0, 0); // Default: autoclean is deactivated, but the time-span has to be initialized with some arbitrary value
							// The first character of AUTO_SPAN selects the unit and the rest is
							// the count. For example, "312" gives 12 weeks, which is 84 days, and
							// "42" gives 2 months, which is 60 days. An unlisted unit code keeps
							// the 365-day default.
							switch (pp4_monitor_folders_auto_span.str().Substring(0, 1))
							{
								case "0": // Minutes
									buffautoTimeSpan = new TimeSpan(0, Convert.ToInt32(pp4_monitor_folders_auto_span.str().Substring(1)), 0);
									break;
								case "1": // Hours
									buffautoTimeSpan = new TimeSpan(Convert.ToInt32(pp4_monitor_folders_auto_span.str().Substring(1)), 0, 0);
									break;
								case "2": // Days
									buffautoTimeSpan = new TimeSpan(Convert.ToInt32(pp4_monitor_folders_auto_span.str().Substring(1)), 0, 0, 0);
									break;
								case "3": // Weeks
									buffautoTimeSpan = new TimeSpan((Convert.ToInt32(pp4_monitor_folders_auto_span.str().Substring(1)) * 7), 0, 0, 0);
									break;
								case "4": // Months
									buffautoTimeSpan = new TimeSpan((Convert.ToInt32(pp4_monitor_folders_auto_span.str().Substring(1)) * 30), 0, 0, 0);
									break;
							}
							// The ACTION integer is cast straight to the enum, and each NOT_* flag
							// counts as true only when its value is exactly 1.
							buffAction = new PPE_MonitoringCacheFolderAction(
								(PPE_MonitoringCacheFolderActionEnum)pp4_monitor_folders_action.getInt(),
								buffautoTimeSpan,
								pp4_monitor_folders_moveto_id.getInt(),
								pp4_monitor_folders_not_from.str(),
								pp4_monitor_folders_not_snd.getInt() == 1, pp4_monitor_folders_snd_id.getInt(),
								pp4_monitor_folders_not_snm.getInt() == 1, pp4_monitor_folders_snm_id.getInt(),
								pp4_monitor_folders_not_rcp.getInt() == 1, pp4_monitor_folders_rcp_id.getInt(),
								pp4_monitor_folders_not_rcm.getInt() == 1, pp4_monitor_folders_rcm_id.getInt(),
								pp4_monitor_folders_not_adm.getInt() == 1, pp4_monitor_folders_adm_id.getInt(),
								pp4_monitor_folders_not_oth.getInt() == 1, pp4_monitor_folders_oth_id.getInt(),
								pp4_monitor_folders_oth_email.str());
						}

						// A parent is found only if it was added earlier in this loop, so a row
						// read before its parent's row lands at the top level.
						PPE_MonitoringCacheFolder buffParentFolder_ = buffPPE_MonitoringCacheFolders.GetByID(pp4_folders_parent_id.getInt(), true);
						PPE_MonitoringCacheFolder buffNewFolder_ = null;
						// Random.Next(60) yields 0 to 59, so the delay runs from 1:00 to 1:59. For
						// example, a draw of 17 gives 1 minute 17 seconds.
						TimeSpan buffRandomDelay = new TimeSpan(0, 1, new Random().Next(60)); // Random delay after the folder change event has occurred

						if (buffParentFolder_ != null)
						{
							buffNewFolder_ = buffParentFolder_.Children.Add(pp4_monitor_folders_monitor_id.getInt(),
															pp4_monitor_folders_name.str(), pp4_monitor_folders_desc.str(),
															pp4_monitor_folders_path.str(), "", "", "", buffRandomDelay, buffAction);
						}
						else
						{
							buffNewFolder_ = buffPPE_MonitoringCacheFolders.Add(pp4_monitor_folders_monitor_id.getInt(),
															pp4_monitor_folders_name.str(), pp4_monitor_folders_desc.str(),
															pp4_monitor_folders_path.str(), "", "", "", buffRandomDelay, buffAction);
						}
						// Polls every 100 ms with no timeout, so the loop continues only once the
						// folder sets its initialized flag.
						while (buffNewFolder_.FolderHasInitalized == false)
						{
							// Wait until the folder has been initialized
							Thread.Sleep(100); // Prevent CPU usage...
						}
					}
					// Advances one record, and the loop ends when eof reports a nonzero value.
					monitor_folders.skip(1);
				}
				monitor_folders.close();
				folders.close();
				cb.closeAll();
				// Closes all tables on the connection and releases the CodeBase object's resources
				// before the reference is dropped.
				cb.initUndo();
				cb = null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Also runs after success, so the tables opened above are closed here again.
				if (folders != null)
					folders.close();
				if (monitor_folders != null)
					monitor_folders.close();
			}
			return buffPPE_MonitoringCacheFolders;
		}
		#endregion

		#endregion
	}
}
