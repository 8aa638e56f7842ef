/*
 * Limits three numeric text boxes on the taskpad to whole numbers within fixed ranges. A key-press
 * filter blocks separator and sign characters. Each box's Validating handler then checks the value
 * against its inclusive bounds, shows a localized error, and cancels validation when the value is
 * out of range.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.PropertyGrid;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad: QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{

        #region "Control Events"

        private void txtBlock_TextBoxArea_KeyPress(object sender, KeyPressEventArgs e)
        {           
            // Comma, period and minus are blocked so that no decimal point, group separator or
            // negative sign can be typed.
            if (e.KeyChar.Equals(',') || e.KeyChar.Equals('.') || e.KeyChar.Equals('-'))
            {
                // Setting Handled drops the keystroke before the box receives it.
                e.Handled = true;
            }
        }

        private void txtBlock_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The bounds are inclusive: 1 and 9999 pass, while 0 or 10000 fail.
                Int32 v_intMinValue = 1;
                Int32 v_intMaxValue = 9999;
                // The boxed Value is cast to Int32 and compared against both bounds.
                if ((Int32)(sender as WinNumericTextBox).Value < v_intMinValue || (Int32)(sender as WinNumericTextBox).Value > v_intMaxValue)
                {
                    // The error dialog appears only for an enabled box, but validation is
                    // cancelled either way.
                    if ((sender as WinNumericTextBox).Enabled)
                    {
                        MessageBox.Show(FindForm(),
                            ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", v_intMinValue.ToString(), v_intMaxValue.ToString()),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Cancelling keeps focus in the box until the value is back within range.
                    e.Cancel = true;
                    return;
                }                
            }
            catch { ;}
        }

        private void txtAccept_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The range matches txtBlock, so the same inputs pass or fail here.
                Int32 v_intMinValue = 1;
                Int32 v_intMaxValue = 9999;
                if ((Int32)(sender as WinNumericTextBox).Value < v_intMinValue || (Int32)(sender as WinNumericTextBox).Value > v_intMaxValue)
                {
                    if ((sender as WinNumericTextBox).Enabled)
                    {
                        MessageBox.Show(FindForm(),
                            ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", v_intMinValue.ToString(), v_intMaxValue.ToString()),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    e.Cancel = true;
                    return;
                }
            }
            catch { ;}
        }

        private void txtStore_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Int32 v_intMinValue = 1;
                // The upper bound is lower here: 1000 fails in this box, although txtBlock and
                // txtAccept accept it.
                Int32 v_intMaxValue = 999;
                if ((Int32)(sender as WinNumericTextBox).Value < v_intMinValue || (Int32)(sender as WinNumericTextBox).Value > v_intMaxValue)
                {
                    if ((sender as WinNumericTextBox).Enabled)
                    {
                        MessageBox.Show(FindForm(),
                            ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", v_intMinValue.ToString(), v_intMaxValue.ToString()),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // As in the other handlers, focus stays here until the value is corrected.
                    e.Cancel = true;
                    return;
                }
            }
            catch { ;}
        }

        #endregion
    }
}
