using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    partial class ucActPrint
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActPrint));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.radioPrint = new System.Windows.Forms.RadioButton();
            this.panelPrinter = new System.Windows.Forms.Panel();
            this.txtCopies = new Xceed.Editors.WinNumericTextBox();
            this.lblNoCopies = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioPrintToPDF = new System.Windows.Forms.RadioButton();
            this.panelPath = new System.Windows.Forms.Panel();
            this.panelEmail = new System.Windows.Forms.Panel();
            this.txtPath = new Xceed.Editors.WinTextBox();
            this.btnPath = new Xceed.Editors.WinButton();
            this.lblPath = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCopies)).BeginInit();
            this.panelPath.SuspendLayout();
            this.panelEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
            this.txtPath.SuspendLayout();
            this.SuspendLayout();
            // picCaption
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(36, 192);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // picCategory
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(8, 192);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // panelOptionsTop
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
            this.panelOptionsTop.TabIndex = 25;
            // radioPrint
            this.radioPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioPrint.Location = new System.Drawing.Point(0, 16);
            this.radioPrint.Name = "radioPrint";
            this.radioPrint.Size = new System.Drawing.Size(368, 20);
            this.radioPrint.TabIndex = 26;
            this.radioPrint.Text = "print to printer";
            this.radioPrint.CheckedChanged += new System.EventHandler(this.radioPrint_CheckedChanged);
            // panelPrinter
            this.panelPrinter.Controls.Add(this.txtCopies);
            this.panelPrinter.Controls.Add(this.lblNoCopies);
            this.panelPrinter.Controls.Add(this.panel1);
            this.panelPrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrinter.Enabled = false;
            this.panelPrinter.Location = new System.Drawing.Point(0, 36);
            this.panelPrinter.Name = "panelPrinter";
            this.panelPrinter.Size = new System.Drawing.Size(368, 20);
            this.panelPrinter.TabIndex = 27;
            // txtCopies
            this.txtCopies.AllowDropDown = false;
            // txtCopies.TextBoxArea
            this.txtCopies.Controls.Add(this.txtCopies.TextBoxArea);
            this.txtCopies.TextBoxArea.Name = "";
            this.txtCopies.TextBoxArea.SelectOnFocus = true;
            this.txtCopies.TextBoxArea.TabIndex = 0;
            this.txtCopies.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCopies.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCopies_TextBoxArea_KeyPress);
            this.txtCopies.DataType = typeof(int);
            this.txtCopies.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtCopies.DropDownButton = null;
            this.txtCopies.DropDownControl.CausesValidation = false;
            this.txtCopies.DropDownControl.Size = new System.Drawing.Size(135, 110);
            this.txtCopies.DropDownControl.TabIndex = 0;
            this.txtCopies.Location = new System.Drawing.Point(144, 0);
            this.txtCopies.Name = "txtCopies";
            this.txtCopies.Size = new System.Drawing.Size(36, 20);
            this.txtCopies.TabIndex = 31;
            this.txtCopies.UIStyle = Xceed.UI.UIStyle.Professional;
            this.txtCopies.Value = 1;
            this.txtCopies.Validating += new System.ComponentModel.CancelEventHandler(this.txtCopies_Validating);
            // lblNoCopies
            this.lblNoCopies.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNoCopies.Location = new System.Drawing.Point(16, 0);
            this.lblNoCopies.Name = "lblNoCopies";
            this.lblNoCopies.Size = new System.Drawing.Size(128, 20);
            this.lblNoCopies.TabIndex = 1;
            this.lblNoCopies.Text = "number of copies:";
            this.lblNoCopies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panel1
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(16, 20);
            this.panel1.TabIndex = 0;
            // panel2
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(368, 4);
            this.panel2.TabIndex = 28;
            // radioPrintToPDF
            this.radioPrintToPDF.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioPrintToPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioPrintToPDF.Location = new System.Drawing.Point(0, 60);
            this.radioPrintToPDF.Name = "radioPrintToPDF";
            this.radioPrintToPDF.Size = new System.Drawing.Size(368, 20);
            this.radioPrintToPDF.TabIndex = 29;
            this.radioPrintToPDF.Text = "print to pdf file";
            this.radioPrintToPDF.CheckedChanged += new System.EventHandler(this.radioPrintToPDF_CheckedChanged);
            // panelPath
            this.panelPath.Controls.Add(this.panelEmail);
            this.panelPath.Controls.Add(this.lblPath);
            this.panelPath.Controls.Add(this.panel4);
            this.panelPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPath.Enabled = false;
            this.panelPath.Location = new System.Drawing.Point(0, 80);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new System.Drawing.Size(368, 40);
            this.panelPath.TabIndex = 30;
            // panelEmail
            this.panelEmail.Controls.Add(this.txtPath);
            this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEmail.Location = new System.Drawing.Point(16, 16);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new System.Drawing.Size(352, 20);
            this.panelEmail.TabIndex = 29;
            // txtPath
            // txtPath.TextBoxArea
            this.txtPath.Controls.Add(this.txtPath.TextBoxArea);
            this.txtPath.Controls.Add(this.btnPath);
            this.txtPath.TextBoxArea.Name = "";
            this.txtPath.TextBoxArea.SelectOnFocus = true;
            this.txtPath.TextBoxArea.TabIndex = 0;
            this.txtPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPath.DropDownButton = null;
            this.txtPath.Location = new System.Drawing.Point(0, 0);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(352, 20);
            this.txtPath.TabIndex = 1;
            this.txtPath.UIStyle = Xceed.UI.UIStyle.Professional;
            // btnPath
            this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPath.Location = new System.Drawing.Point(326, 0);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(24, 18);
            this.btnPath.TabIndex = 1;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // lblPath
            this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPath.Location = new System.Drawing.Point(16, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(352, 16);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "select path:";
            // panel4
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(16, 40);
            this.panel4.TabIndex = 30;
            // ucActPrint
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelPath);
            this.Controls.Add(this.radioPrintToPDF);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelPrinter);
            this.Controls.Add(this.radioPrint);
            this.Controls.Add(this.panelOptionsTop);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucActPrint";
            this.Size = new System.Drawing.Size(368, 232);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelPrinter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCopies)).EndInit();
            this.panelPath.ResumeLayout(false);
            this.panelEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
            this.txtPath.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.Panel panelOptionsTop;
        private System.Windows.Forms.RadioButton radioPrint;
        private System.Windows.Forms.Panel panelPrinter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNoCopies;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioPrintToPDF;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Panel panelPath;
        private System.Windows.Forms.Panel panelEmail;
        private System.Windows.Forms.Panel panel4;
        private Xceed.Editors.WinNumericTextBox txtCopies;
        private Xceed.Editors.WinTextBox txtPath;
        private Xceed.Editors.WinButton btnPath;
    }
}
