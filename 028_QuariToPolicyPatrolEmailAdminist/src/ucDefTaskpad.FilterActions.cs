/*
 * After a grid row edit ends, the row's ACTION text is added to the combo box that edits the
 * ACTION cell of cellvalueRow1, unless it is already listed. A Hashtable kept in the combo's Tag
 * remembers which strings were added. If that ACTION cell is still blank, it is given the first
 * combo item.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI.Data;
using Xceed.Grid.Collections;
using Xceed.SmartUI.Controls.TabPager;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		private void dataRowTemplate1_EditEnded(object sender, System.EventArgs e)
		{
			GridComboBox comboBox = ( GridComboBox )cellvalueRow1ACTION.CellEditor;
			DataRow dataRow = ( DataRow )sender;

			if( comboBox != null )
			{
				if( dataRow.Cells[ "ACTION" ].Value != null )
				{
					// The Tag Hashtable serves as a set of added strings, with null values, so
					// each distinct action appears only once in Items.
					System.Collections.Hashtable ht = ( System.Collections.Hashtable )comboBox.Tag;
					if( ht == null )
					{
						ht = new System.Collections.Hashtable();
					}
					string aString = dataRow.Cells[ "ACTION" ].Value.ToString();
					if( !ht.ContainsKey( aString ) )
					{
						comboBox.Items.Add( aString );
						ht.Add( aString, null );
					}
					comboBox.Tag = ht;

					// A value already in the cell is kept; only an empty or null one is filled
					// with the first item.
					if( ( MiscUtils.GetNonNullCellValueString( cellvalueRow1ACTION.Value ).Length == 0 ) &&
						comboBox.Items.Count > 0 )
					{
						( ( ( Cell )cellvalueRow1ACTION ).Value ) = comboBox.Items[ 0 ].ToString();
					}
				}
			}
		}

		#region Shared UC events

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		#endregion //Shared UC events



	}
}
