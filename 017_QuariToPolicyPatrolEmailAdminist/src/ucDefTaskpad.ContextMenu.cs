using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.Grid;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region event handler
		private void chkDateFrom_CheckedChanged(object sender, System.EventArgs e)
		{
			dateFrom.TextBoxArea.Enabled = chkDateFrom.Checked;
			dateFrom.DropDownButton.Enabled = chkDateFrom.Checked;
		}
		
		private void chkDateTo_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTo.TextBoxArea.Enabled = chkDateTo.Checked;
			dateTo.DropDownButton.Enabled = chkDateTo.Checked;
		}
		
		/// <summary>
		/// Only whole positive numbers are wanted: separators and the minus sign are swallowed,
		/// leaving the validator to handle zero and out-of-range values.
		/// </summary>
		private void txtMaintValue_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//Disables comma, full stop and minus characters
			if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
			{
				e.Handled = true;
			}
		}
		
		private void txtMaintValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				//miminum number
				int min = 1;

				//maximum number
				int max = 9999;

				// Value is read as an int before the 1..9999 range check, so a cleared box reads
				// as 0 and is refused; any exception here lands in the empty catch, and the field
				// then passes validation without Cancel being set.
				if ((Convert.ToInt32(((WinNumericTextBox)sender).Value) < min) || ((Convert.ToInt32(((WinNumericTextBox)sender).Value) > max)))
				{
					if(((WinNumericTextBox)sender).Enabled)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", min.ToString(), max.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
					// Cancel stays true even when the box is disabled, so the message is skipped
					// but focus still cannot leave the field.
					e.Cancel = true;
				}
			}
			catch
			{
				return;
			}
			
		}

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)

		{
			try
			{
				// Only owners may edit properties; the caption and description refresh only when
				// the dialog reports a change.
				if (Rights.Owner)
				{			
					if (Folder.Component.ComponentProperties(FindForm()))
					{
						lblCaption.Text = Folder.Name;
						lblDesc.Text = Folder.Description;
					}
				}
			}
			catch (Exception ex)
			{
				frmException exception = new frmException(ex, Folder.Component);
				exception.ShowDialog();
			}
		}


		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell dCell = (Xceed.Grid.DataCell)sender;
					//because when the right mouse button is pushed, the row is not selected, we have to select it ourselves
					if (gridItems.SelectedRows.Contains(dCell.ParentRow) == false)
					{
						gridItems.SelectedRows.Clear();
						gridItems.SelectedRows.Add(dCell.ParentRow);
					}
					// The clicked row always becomes current, even when the existing selection is
					// kept.
					gridItems.CurrentRow = dCell.ParentRow;
					//get the point of the mouse in the screen coordinates
					pt = ((Xceed.Grid.VisualGridElement)sender).PointToScreen(pt);
					//translate this point into the control's coordinates
					pt = this.PointToClient(pt);
				}
				else
				{
					//get the point of the mouse in the screen coordinates
					pt = gridItems.PointToScreen(pt);
					//translate this point into the control's coordinates
					pt = this.PointToClient(pt);
				}

				// Each entry needs at least one selected row plus the matching right; View uses
				// Edit, while Restore, Export and their separator use Create.
				contextMenuItemView.Visible = gridItems.SelectedRows.Count > 0 && Rights.Edit;
				contextMenuItemSeparator1.Visible = (gridItems.SelectedRows.Count > 0 && Rights.Edit);
				contextMenuItemRestore.Visible = (gridItems.SelectedRows.Count > 0 && Rights.Create);
				contextMenuItemDelete.Visible = (gridItems.SelectedRows.Count > 0 && Rights.Delete);
				contextMenuItemSeparator2.Visible = (gridItems.SelectedRows.Count > 0 && Rights.Create);
				contextMenuItemExport.Visible = (gridItems.SelectedRows.Count > 0 && Rights.Create);
	
				// The menu bar is shrunk to zero size with its parent item hidden, so only the
				// drop-down shows, placed at the click point in this control's coordinates.
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;  
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;  
				contextMenuItemParent.FitWidthToLayout = false; 
				contextMenuItemParent.Visible = false;
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
	    
				// The drop-down opens only if some real entry is visible, so a user with no rights
				// or no selection gets no empty menu.
				if (contextMenuItemView.Visible || contextMenuItemRestore.Visible || contextMenuItemDelete.Visible || contextMenuItemExport.Visible)
				{
					contextMenuItemParent.OpenDropDown();
				}
			}
			catch (Exception e)
			{
				frmException exception = new frmException(e);
				exception.ShowDialog();
			}
		}

		#endregion event handler

		#region utility methods

		/// <summary>
		/// Text containing '@' is taken as an address as is; anything else is looked up in the
		/// directory. Returns true only when a non-empty address results.
		/// </summary>
		private bool GetEmailAddress(string szAddress, out string EmailAddress, out string ErrorMessage)
		{
			EmailAddress = "";
			ErrorMessage = "";
			
			if (szAddress.IndexOf("@") != -1)
			{
				EmailAddress = szAddress;
			}
			else 
			{
				ADUtils.FindEmailAddress(szAddress, out EmailAddress);
			}
			
			if (EmailAddress.Length > 0)
				return true;
			
			return false;
		}

		#endregion utility methods
	}
}
