/*
 * Edits the print action's settings as one data string: "P" plus a copy count for printing to a
 * printer, or "F" plus a folder path for printing to PDF. SetData resets the controls to one
 * printed copy and then parses the string. GetData builds the string back from whichever radio
 * button is checked. ValidateSelection checks the choice before it is accepted. Each radio button
 * enables only its own panel, and the copies box holds values from 1 to 9. Most methods catch
 * errors and show them in a frmException dialog instead of throwing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Rule dialog for the print action.
    /// </summary>
    public partial class ucActPrint : ucBaseRuleDialog
    {
        private BaseAction Action = null;
        /// <summary>
        /// Set by SetData. ValidateSelection reads its computer to decide whether the PDF folder
        /// can be checked from here, so SetData must run first.
        /// </summary>
        private PP_Folder Folder = null;

        public ucActPrint(BaseAction Action)
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
                ResourceUtils.UpdateFont(this);
                // Restores a stored size for this control; Dispose saves the size back so it
                // carries over to the next instance.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                radioPrint.Text = ResourceUtils.GetString("PP4_RULES_FRMPRINT_RADIOPRINTER");
                lblNoCopies.Text = ResourceUtils.GetString("PP4_RULES_FRMPRINT_LBLNOCOPIES");
                radioPrintToPDF.Text = ResourceUtils.GetString("PP4_RULES_FRMPRINT_RADIOPDF");
                lblPath.Text = ResourceUtils.GetString("PP4_RULES_FRMPRINT_LBLPATH");
                btnPath.Text = ResourceUtils.GetString("BTN_BROWSE");
                this.Action = Action;
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Done only on explicit disposal, before the base class releases the control.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
        }

        public override System.Drawing.Image CaptionImage
        {
            get { return this.picCaption.Image; }
        }

        public override System.Drawing.Image CategoryImage
        {
            get { return this.picCategory.Image; }
        }

        public override System.Drawing.Size MinimumSize
        {
            get { return new System.Drawing.Size(470, 250); }
        }

        public override void SetData(PP_Folder Folder, string Data)
        {
            try
            {
                this.Folder = Folder;
                // Defaults go in first, so an empty or unrecognized data string leaves printer
                // output with one copy.
                radioPrint.Checked = true;
                txtCopies.Value = 1;
                radioPrintToPDF.Checked = false;
                txtPath.Text = "";
                if (Data.Length > 0)
                {
                    // Only the first character picks the mode. For example, "P3" selects the
                    // printer with 3 copies, and "FC:\Out" selects PDF with path C:\Out.
                    switch (Data.Substring(0, 1))
                    {
                        case "P":
                            radioPrint.Checked = true;
                            // The rest must parse as an integer. A value like "Px" throws, is
                            // reported through frmException, and leaves one copy selected.
                            txtCopies.Value = Convert.ToInt32(Data.Substring(1));
                            break;

                        case "F":
                            radioPrintToPDF.Checked = true;
                            // The remainder is used as the path unchanged, even when it is empty.
                            txtPath.Text = Data.Substring(1);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
        }

        public override void GetData(out string Data, out string Description)
        {
            Data = "";
            Description = "";
            try
            {
                // Printer wins whenever it is checked. Every other state, including neither option
                // checked, is saved as PDF.
                if (radioPrint.Checked)
                {
                    // With 2 copies this gives "P2", the form SetData reads back.
                    Data = "P" + txtCopies.Value;
                    Description = ResourceUtils.GetString("PP4_RULES_FRMPRINT_DESCRIPTION_PRINTER");
                }
                else
                {
                    Data = "F" + txtPath.Text;
                    Description = ResourceUtils.GetString("PP4_RULES_FRMPRINT_DESCRIPTION_PDF");
                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
        }

        public override bool ValidateSelection(bool ShowMessage)
        {
            try
            {
                // Rejects the state where neither option is checked. ShowMessage controls only
                // whether the user is told; the result is the same either way.
                if (radioPrint.Checked == false && radioPrintToPDF.Checked == false)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMPRINT_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                if (radioPrintToPDF.Checked && txtPath.Text.Length == 0)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMPRINT_VALIDATION_NOPATHSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                // The folder is checked or created only when the folder's computer is local. For
                // any other computer the typed path is accepted as it is.
                if (radioPrintToPDF.Checked && Folder.Component.Computer.IsLocal)
                {
                    try
                    {
                        // A missing folder is created. If creation throws, the user can answer Yes
                        // to keep the path anyway. With ShowMessage false the failure is ignored
                        // and validation passes.
                        if (System.IO.Directory.Exists(txtPath.Text) == false)
                        {
                            System.IO.Directory.CreateDirectory(txtPath.Text);
                        }
                    }
                    catch
                    {
                        if (ShowMessage)
                        {
                            if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMPRINT_VALIDATION_INVALIDPATH", txtPath.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
            // Also reached after an unexpected exception has been shown, so such errors do not
            // block the selection.
            return true;
        }

        private void ucActPriMove_Resize(object sender, EventArgs e)
        {
            try
            {
                // Pushes the options down to about mid-height. At the designer height of 232 the
                // spacer becomes 116 - 55 = 61 pixels.
                this.panelOptionsTop.Height = this.Height / 2 - 55;
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
        }

        private void radioPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel also disables the copies box inside it, so the copy count can be
            // edited only while printing to a printer.
            panelPrinter.Enabled = radioPrint.Checked;
        }

        private void radioPrintToPDF_CheckedChanged(object sender, EventArgs e)
        {
            panelPath.Enabled = radioPrintToPDF.Checked;
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = ResourceUtils.GetString("PP4_RULES_FRMPRINT_BROWSEFOLDER_DESC");
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                txtPath.Text = fbd.SelectedPath;
            }
        }

        private void txtCopies_TextBoxArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks the separators and the minus sign so only whole, non-negative numbers can be
            // typed. The range itself is enforced in txtCopies_Validating.
            if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        private void txtCopies_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Allowed copy counts run from 1 to 9. A value outside that range cancels
                // validation, which keeps focus in the box.
                int minvalue = 1;
                int maxvalue = 9;
                if (Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) < minvalue || Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) > maxvalue)
                {
                    // The message appears only while the box is enabled, but the cancel happens
                    // either way. A conversion error is swallowed, and then validation passes.
                    if ((sender as Xceed.Editors.WinNumericTextBox).Enabled)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", minvalue.ToString(), maxvalue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }
    }
}
