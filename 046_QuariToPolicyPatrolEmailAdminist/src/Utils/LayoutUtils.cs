/*
 * Saves and restores window layout in HKEY_LOCAL_MACHINE: a form's bounds and maximized state,
 * each grid column's sort direction and width, and the size and position of panels that do not
 * fill their parent. Each public Load/Save pair first picks a key under the Layout key. That key
 * is named either by the calling assembly's file name or by a component name. Beneath it sits a
 * subkey per top-level control, or per grid plus "_DetailGrid", which is handed to the private
 * LoadControls/SaveControls. Those walk the control tree recursively and write every control into
 * that one window key, told apart by a Form_, Grid_ or Panel_ prefix plus the control's Name.
 * CheckLayoutKeyExists creates the Layout key, which the savers need as a parent.
 */
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Security.Principal;

using Xceed.Grid;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Layout Utilities for Policy Patrol.
	/// </summary>
	public class LayoutUtils
	{
		/// <summary>
		/// Check Layout Key Exist in Registry.
		/// </summary>
		public static void CheckLayoutKeyExists()
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;

			try
			{
				localMachine = Registry.LocalMachine;
				// The Layout key is probed read-only first; the version key is opened writable
				// only when Layout is absent, since CreateSubKey needs write access on the parent.
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout");
				if (LayoutKey == null)
				{
					// If the version key itself is missing, nothing is created and the method just
					// returns; any registry exception is dropped by the empty catch.
					LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5", true);
					if (LayoutKey != null)
					{
						LayoutKey.CreateSubKey("Layout");
						LayoutKey.Close();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Load Window Size from registry
		/// </summary>
		/// <param name="control"> control (for which to load window size)</param>
		/// <returns>true : if setting found in registry, false if not found</returns>
		public static bool LoadControlSize(Assembly assembly, Control control)
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;

			try
			{
				// Only the file name of the assembly's location names the key, so a path ending in
				// \bin\Admin.dll gives "Admin.dll", and the same DLL loaded from different folders
				// shares one layout.
				FileInfo f = new FileInfo(assembly.Location);
				string DLLName = f.Name;

				localMachine = Registry.LocalMachine;
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+DLLName);

				// A missing DLL key or window key means no layout was ever saved; the method
				// returns false and the control keeps its current layout.
				if (LayoutKey == null)
				{
					return false;
				}
				WindowKey = LayoutKey.OpenSubKey(control.Name);

				if (WindowKey == null)
				{
					return false;
				}
                
				// Everything below the window key is applied in one recursive pass; an exception
				// thrown inside it is swallowed by the catch, which stops the walk and leaves the
				// remaining controls as they were.
				LoadControls(control, WindowKey);
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}
			return true;   
		}

		/// <summary>
		/// Load Window Size from registry
		/// </summary>
		/// <param name="ComponentName"> component, 'PPAdmin_Filter', 'PPAdmin_Report' </param>
		/// <param name="control"> control (for which to load window size)</param>
		/// <returns>true : if setting found in registry, false if not found</returns>
		public static bool LoadControlSizeEx(string ComponentName, Control control)
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;

			try
			{
				localMachine = Registry.LocalMachine;
				// The path is the same as in the assembly overload, except the key is the
				// caller-supplied component name, so callers choose which layouts share a key.
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+ComponentName);

				if (LayoutKey == null)
				{
					return false;
				}
				WindowKey = LayoutKey.OpenSubKey(control.Name);

				if (WindowKey == null)
				{
					return false;
				}

				LoadControls(control, WindowKey);
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}

			return true; 
		}
		
		public static bool LoadControlSize(Assembly assembly, GridControl gridctrl, DetailGrid detailgrid )
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;

			try
			{
				FileInfo f = new FileInfo(assembly.Location);
				string DLLName = f.Name;

				localMachine = Registry.LocalMachine;
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+DLLName);

				if (LayoutKey == null)
				{
					return false;
				}
				// A detail grid's columns are stored under the grid control's Name plus
				// "_DetailGrid", beside the window keys rather than inside one.
				WindowKey = LayoutKey.OpenSubKey(gridctrl.Name+"_DetailGrid");

				if (WindowKey == null)
				{
					return false;
				}
                
                // The DetailGrid overload is chosen here by the argument's static type; it reads
                // Col_ keys directly under this key, with no Grid_ level.
                LoadControls(detailgrid, WindowKey);                     
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}
			return true;   
		}

		public static bool LoadControlSizeEx(string ComponentName, GridControl gridctrl, DetailGrid detailgrid )
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;

			try
			{
				localMachine = Registry.LocalMachine;
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+ComponentName);

				if (LayoutKey == null)
				{
					return false;
				}
				WindowKey = LayoutKey.OpenSubKey(gridctrl.Name+"_DetailGrid");

				if (WindowKey == null)
				{
					return false;
				}
                
				LoadControls(detailgrid, WindowKey);                     
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}
			return true;  
		}
		
		/// <summary>
		/// Applies saved layout to one control and then to all its descendants, reading every
		/// control's subkey from the same ParentKey. A control with no subkey, or of a type not
		/// handled here, is left unchanged, but its children are still visited.
		/// </summary>
		private static void LoadControls(Control ParentControl, RegistryKey ParentKey)
		{
			if (ParentControl is Form)
			{
				Form form = (Form)ParentControl;
				// Forms are stored under "Form_" plus the form's Name, e.g. "Form_MainForm".
				RegistryKey SubKeyForm = ParentKey.OpenSubKey("Form_"+ParentControl.Name);
				if (SubKeyForm != null)
				{
					// A stored 1 maximizes the form and skips the saved bounds; any other value
					// restores Normal state first and then applies Height, Width, Top and Left. A
					// missing value makes the unboxing cast throw, which ends the walk in the
					// caller's catch.
					int WindowState = (int)SubKeyForm.GetValue("WindowState");
					if (WindowState == 1)
					{
						form.WindowState = FormWindowState.Maximized;
					}
					else
					{
						form.WindowState = FormWindowState.Normal;
						form.Height = (int)SubKeyForm.GetValue("Height");
						form.Width = (int)SubKeyForm.GetValue("Width");
						form.Top = (int)SubKeyForm.GetValue("Top");
						form.Left = (int)SubKeyForm.GetValue("Left");
					}
					SubKeyForm.Close();
				}
			}
			else if (ParentControl is GridControl)
			{
				GridControl ctrlGridControl = (GridControl)ParentControl;
					
				RegistryKey SubKeyGrid = ParentKey.OpenSubKey("Grid_"+ParentControl.Name);
				if (SubKeyGrid != null)
				{
					// Columns are matched by FieldName; a grid column with no saved key keeps its
					// settings, and saved keys for columns no longer in the grid are ignored.
					foreach(Column c in ctrlGridControl.Columns)
					{
						RegistryKey SubKeyColumn = SubKeyGrid.OpenSubKey("Col_"+c.FieldName);
						if (SubKeyColumn != null)
						{
							// The stored code is decoded as 1 = Ascending and 2 = Descending; 0 or
							// any other number clears sorting, mirroring the codes SaveControls
							// writes.
							int  Sort = (int)SubKeyColumn.GetValue("Sort");
							switch (Sort)
							{
								case 1:
									c.SortDirection = SortDirection.Ascending;
									break;
								case 2:
									c.SortDirection = SortDirection.Descending;
									break;
								default:
									c.SortDirection = SortDirection.None;
									break;
							}
							c.Width = (int)SubKeyColumn.GetValue("Width");
							SubKeyColumn.Close();
						}
					}
					SubKeyGrid.Close();
				}
			}
			else if (ParentControl is Panel)
			{
				Panel ctrlPanel = (Panel)ParentControl;
				// Panels docked Fill are skipped because docking sets their bounds, and restored
				// values would be overridden anyway.
				if(ctrlPanel.Dock != DockStyle.Fill)
				{
					RegistryKey SubKeyPane = ParentKey.OpenSubKey("Panel_"+ParentControl.Name, true);
	          
					if (SubKeyPane != null)
					{
						ctrlPanel.Height = (int)SubKeyPane.GetValue("Height");
						ctrlPanel.Width = (int)SubKeyPane.GetValue("Width");
						ctrlPanel.Top = (int)SubKeyPane.GetValue("Top");
						ctrlPanel.Left = (int)SubKeyPane.GetValue("Left");
						SubKeyPane.Close();
					}
				}
			}
			  	
			else if (ParentControl is WinPanel)
			{
				// WinPanel shares the "Panel_" prefix with Panel, so a Panel and a WinPanel with
				// the same Name in one window read the same key.
				WinPanel ctrlWinPanel = (WinPanel)ParentControl;
				if(ctrlWinPanel.Dock != DockStyle.Fill)
				{
					RegistryKey SubKeyPane = ParentKey.OpenSubKey("Panel_"+ParentControl.Name, true);
	          
					if (SubKeyPane != null)
					{
						ctrlWinPanel.Height = (int)SubKeyPane.GetValue("Height");
						ctrlWinPanel.Width = (int)SubKeyPane.GetValue("Width");
						ctrlWinPanel.Top = (int)SubKeyPane.GetValue("Top");
						ctrlWinPanel.Left = (int)SubKeyPane.GetValue("Left");
						SubKeyPane.Close();
					}
				}
			}
			    	
			// The recursion passes the same ParentKey down, so nested controls do not get nested
			// keys. DateTimePickerWF controls, together with their whole subtree, are never
			// visited.
			foreach (Control childControl in ParentControl.Controls)
			{
				if (!(childControl is PolicyPatrol.UI.DateTimePickerWF))
				{
					LoadControls (childControl, ParentKey);
				}
			}
		}

		/// <summary>
		/// Applies column sort and width to a detail grid. The Col_ keys sit directly under
		/// ParentKey, using the same sort codes as the grid branch above.
		/// </summary>
		private static void LoadControls(DetailGrid detailgrid, RegistryKey ParentKey)
		{
			foreach(Column c in detailgrid.Columns)
			{
				RegistryKey SubKeyColumn = ParentKey.OpenSubKey("Col_"+c.FieldName);
				if (SubKeyColumn != null)
				{
					int  Sort = (int)SubKeyColumn.GetValue("Sort");
					switch (Sort)
					{
						case 1:
							c.SortDirection = SortDirection.Ascending;
							break;
						case 2:
							c.SortDirection = SortDirection.Descending;
							break;
						default:
							c.SortDirection = SortDirection.None;
							break;
					}
					c.Width = (int)SubKeyColumn.GetValue("Width");
					SubKeyColumn.Close();
				}
			}
		}

		/// <summary>
		/// Save Window Size to registry
		/// </summary>
		/// <param name="control"> control (for which to save window size)</param>
		public static void SaveControlSize(Assembly assembly, Control control)
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;
			try
			{
				FileInfo f = new FileInfo(assembly.Location);
				string DLLName = f.Name;

				localMachine = Registry.LocalMachine;
				// The key is opened writable because values and subkeys are created under it.
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+DLLName, true);
               
				if (LayoutKey == null)
				{
					// This branch expects the Layout key to exist already, as CheckLayoutKeyExists
					// ensures. If it is missing, SubKeyLayout is null, the next call throws, and
					// the catch drops the whole save.
					RegistryKey SubKeyLayout = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout", true);

					SubKeyLayout.CreateSubKey(DLLName);
					SubKeyLayout.Close();

					// The key returned by CreateSubKey is not kept, so the new key is reopened
					// writable; if even that fails, the save is abandoned silently.
					LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\" +DLLName, true);
                    
					if (LayoutKey == null)
					{
						return;
					}
				}
               
				// The window key is named by the top-level control's Name, so two windows with the
				// same Name in one DLL overwrite each other's layout.
				WindowKey = LayoutKey.OpenSubKey(control.Name, true);
                
				if (WindowKey == null)
				{
					LayoutKey.CreateSubKey(control.Name);

					WindowKey = LayoutKey.OpenSubKey(control.Name, true);
					if (WindowKey == null)
					{
						return;
					}
				}

				// Writes the whole control tree into the window key, creating any missing Form_,
				// Grid_, Panel_ and Col_ subkeys along the way.
				SaveControls(control, WindowKey);  
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}
		}

		/// <summary>
		/// Save Window Size to registry
		/// </summary>
		/// <param name="ComponentName"> component, 'PPAdmin_Filter', 'PPAdmin_Report' </param>
		/// <param name="control"> control (for which to save window size)</param>
		public static void SaveControlSizeEx(string ComponentName, Control control)
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;
			try
			{
				localMachine = Registry.LocalMachine;
				// The component-name variant follows the same create-then-reopen sequence as the
				// assembly overload, under a caller-chosen key name.
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"  +ComponentName , true);
               
				if (LayoutKey == null)
				{
					RegistryKey SubKeyLayout = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout", true);
					SubKeyLayout.CreateSubKey(ComponentName);
					SubKeyLayout.Close();

					LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\" +ComponentName, true);
                    
					if (LayoutKey == null)
					{
						return;
					}
				}
               
				WindowKey = LayoutKey.OpenSubKey(control.Name, true);
                
				if (WindowKey == null)
				{
					//create the subkey for the object
					LayoutKey.CreateSubKey(control.Name);

					WindowKey = LayoutKey.OpenSubKey(control.Name, true);
					if (WindowKey == null)
					{
						return;
					}
				}

				SaveControls(control, WindowKey);  
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}
		}
		public static void SaveControlSize(Assembly assembly, GridControl gridctrl, DetailGrid detailgrid )
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;
			try
			{
				FileInfo f = new FileInfo(assembly.Location);
				string DLLName = f.Name;

				localMachine = Registry.LocalMachine;
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+DLLName, true);

				if (LayoutKey == null)
				{
					RegistryKey SubKeyLayout = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout", true);
					SubKeyLayout.CreateSubKey(DLLName);
					SubKeyLayout.Close();

					LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+DLLName, true);
                    
					if (LayoutKey == null)
						return;
				}
               
				// The key name matches the one LoadControlSize reads for detail grids, namely the
				// grid's Name plus "_DetailGrid".
				WindowKey = LayoutKey.OpenSubKey(gridctrl.Name+"_DetailGrid", true);

				if (WindowKey == null)
				{
					//create the subkey for the object
					LayoutKey.CreateSubKey(gridctrl.Name+"_DetailGrid");
					WindowKey = LayoutKey.OpenSubKey(gridctrl.Name+"_DetailGrid", true);
					if (WindowKey == null)
						return;
				}
                
				SaveControls(detailgrid, WindowKey);  
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}
		}

		public static void SaveControlSizeEx(string ComponentName, GridControl gridctrl, DetailGrid detailgrid )
		{
			RegistryKey localMachine = null;
			RegistryKey LayoutKey = null;
			RegistryKey WindowKey = null;
			try
			{
				localMachine = Registry.LocalMachine;
				LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+ComponentName, true);

				if (LayoutKey == null)
				{
					RegistryKey SubKeyLayout = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout", true);
					SubKeyLayout.CreateSubKey(ComponentName);
					SubKeyLayout.Close();

					LayoutKey = localMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Layout\\"+ComponentName, true);
                    
					if (LayoutKey == null)
						return;
				}
               
				WindowKey = LayoutKey.OpenSubKey(gridctrl.Name+"_DetailGrid", true);
                
				if (WindowKey == null)
				{
					//create the subkey for the object
					LayoutKey.CreateSubKey(gridctrl.Name+"_DetailGrid");

					WindowKey = LayoutKey.OpenSubKey(gridctrl.Name+"_DetailGrid", true);
					if (WindowKey == null)
						return;
				}

				SaveControls(detailgrid, WindowKey);  
			}
			catch
			{
			}
			finally
			{
				if (WindowKey != null)
					WindowKey.Close();
				if (LayoutKey != null)
					LayoutKey.Close();
				if (localMachine != null)
					localMachine.Close();
			}
		}
		/// <summary>
		/// Writes layout for one control, then recurses into its children with the same ParentKey,
		/// so LoadControls can find each value again by prefix and Name. Any return taken below
		/// ends this call, which also skips this control's children.
		/// </summary>
		private static void SaveControls(Control ParentControl, RegistryKey ParentKey)
		{
			if (ParentControl is Form)
			{
				Form form = (Form)ParentControl;
				RegistryKey SubKeyForm = ParentKey.OpenSubKey("Form_"+ParentControl.Name, true);
                
				if (SubKeyForm == null)
				{
					// CreateSubKey's result is closed and the key reopened writable; if reopening
					// fails, the return skips this form's children as well.
					RegistryKey SubKeyParent = ParentKey.CreateSubKey("Form_"+ParentControl.Name);
					SubKeyParent.Close();
					SubKeyForm = ParentKey.OpenSubKey("Form_"+ParentControl.Name, true);
					if (SubKeyForm == null)
						return;
				}
				// For a minimized form, RestoreBounds holds its normal position; e.g. a 800x600
				// form at (100,50) minimized to the taskbar is still saved as 800x600 at (100,50).
				System.Drawing.Rectangle FormRect = (form.WindowState == FormWindowState.Minimized) ? form.RestoreBounds : form.Bounds;
				SubKeyForm.SetValue("Height", FormRect.Height);
				SubKeyForm.SetValue("Width", FormRect.Width);
				SubKeyForm.SetValue("Top", FormRect.Top);
				SubKeyForm.SetValue("Left", FormRect.Left);
				FormWindowState State = form.WindowState;
				// Only Maximized is stored as 1; Minimized is stored as 0, so a form saved while
				// minimized reopens Normal at its restore bounds. A maximized form also stores its
				// maximized bounds, which LoadControls never reads.
				if (State == FormWindowState.Maximized)
				{
					SubKeyForm.SetValue("WindowState", 1);
				}
				else
				{
					SubKeyForm.SetValue("WindowState", 0);
				}
				SubKeyForm.Close();
			}
			else if (ParentControl is GridControl)
			{
				GridControl ctrlGridControl = (GridControl)ParentControl;
					
				RegistryKey SubKeyGrid = ParentKey.OpenSubKey("Grid_"+ParentControl.Name, true);
				if (SubKeyGrid == null)
				{
					RegistryKey SubKeyParent = ParentKey.CreateSubKey("Grid_"+ParentControl.Name);
					SubKeyParent.Close();
					SubKeyGrid = ParentKey.OpenSubKey("Grid_"+ParentControl.Name, true);
					if (SubKeyGrid == null)
						return;
				}
				// Every column is written, each under "Col_" plus its FieldName; two columns with
				// the same FieldName share one key, and the later column wins.
				foreach(Column c in ctrlGridControl.Columns)
				{
					RegistryKey SubKeyColumn = SubKeyGrid.OpenSubKey("Col_"+c.FieldName, true);
					if (SubKeyColumn == null)
					{
						RegistryKey SubKeyParent = SubKeyGrid.CreateSubKey("Col_"+c.FieldName);
						SubKeyParent.Close();
						SubKeyColumn = SubKeyGrid.OpenSubKey("Col_"+c.FieldName, true);
						// A column key that cannot be opened ends the whole method, so later
						// columns and all child controls go unsaved.
						if (SubKeyColumn == null)
							return;
					}
					// Sort codes are 1 for Ascending and 2 for Descending; any other direction is
					// stored as 0, which LoadControls reads back as no sorting.
					switch (c.SortDirection)
					{
						case SortDirection.Ascending:
							SubKeyColumn.SetValue("Sort", 1);
							break;
						case SortDirection.Descending:
							SubKeyColumn.SetValue("Sort", 2);
							break;
						default:
							SubKeyColumn.SetValue("Sort", 0);
							break;
					}
					SubKeyColumn.SetValue("Width", c.Width);
					SubKeyColumn.Close();
				}
				SubKeyGrid.Close();
			}
			else if (ParentControl is Panel)
			{
				// Hidden panels are not saved, so their previous entry stays; LoadControls does
				// not check Visible and restores that entry regardless.
				if (ParentControl.Visible)
				{
					Panel ctrlPanel = (Panel)ParentControl;
					if(ctrlPanel.Dock != DockStyle.Fill)
					{
						RegistryKey SubKeyPane = ParentKey.OpenSubKey("Panel_"+ParentControl.Name, true);
	          
						if (SubKeyPane == null)
						{
							RegistryKey SubKeyParent = ParentKey.CreateSubKey("Panel_"+ParentControl.Name);
							SubKeyParent.Close();
							SubKeyPane = ParentKey.OpenSubKey("Panel_"+ParentControl.Name, true);
							if (SubKeyPane == null)
								return;
						}
						SubKeyPane.SetValue("Height", ctrlPanel.Height);
						SubKeyPane.SetValue("Width", ctrlPanel.Width);
						SubKeyPane.SetValue("Top", ctrlPanel.Top);
						SubKeyPane.SetValue("Left", ctrlPanel.Left);
						SubKeyPane.Close();
					}
				}
			}
			else if (ParentControl is WinPanel)
			{
				if (ParentControl.Visible)
				{
					WinPanel ctrlWinPanel = (WinPanel)ParentControl;
					if(ctrlWinPanel.Dock != DockStyle.Fill)
					{
						RegistryKey SubKeyPane = ParentKey.OpenSubKey("Panel_"+ParentControl.Name, true);
	          
						if (SubKeyPane == null)
						{
							RegistryKey SubKeyParent = ParentKey.CreateSubKey("Panel_"+ParentControl.Name);
							SubKeyParent.Close();
							SubKeyPane = ParentKey.OpenSubKey("Panel_"+ParentControl.Name, true);
							if (SubKeyPane == null)
								return;
						}
						SubKeyPane.SetValue("Height", ctrlWinPanel.Height);
						SubKeyPane.SetValue("Width", ctrlWinPanel.Width);
						SubKeyPane.SetValue("Top", ctrlWinPanel.Top);
						SubKeyPane.SetValue("Left", ctrlWinPanel.Left);
						SubKeyPane.Close();
					}
				}
			}
			
			// Child traversal mirrors LoadControls, with the same DateTimePickerWF exclusion, so
			// saved and loaded key sets stay aligned.
			foreach (Control childControl in ParentControl.Controls)
			{
				if (!(childControl is PolicyPatrol.UI.DateTimePickerWF))
				{
					SaveControls(childControl, ParentKey);
				}
			}
		}
        
		/// <summary>
		/// Stores a detail grid's column sort codes and widths as Col_ keys directly under
		/// ParentKey; an unopenable column key stops the loop, and later columns are not saved.
		/// </summary>
		private static void SaveControls(DetailGrid detailgrid, RegistryKey ParentKey)
		{
			foreach(Column c in detailgrid.Columns)
			{
				RegistryKey SubKeyColumn = ParentKey.OpenSubKey("Col_"+c.FieldName, true);
				if (SubKeyColumn == null)
				{
					RegistryKey SubKeyParent = ParentKey.CreateSubKey("Col_"+c.FieldName);
					SubKeyParent.Close();
					SubKeyColumn = ParentKey.OpenSubKey("Col_"+c.FieldName, true);
					if (SubKeyColumn == null)
						return;
				}
				switch (c.SortDirection)
				{
					case SortDirection.Ascending:
						SubKeyColumn.SetValue("Sort", 1);
						break;
					case SortDirection.Descending:
						SubKeyColumn.SetValue("Sort", 2);
						break;
					default:
						SubKeyColumn.SetValue("Sort", 0);
						break;
				}
				SubKeyColumn.SetValue("Width", c.Width);
				SubKeyColumn.Close();
			}
		}
	}
}
