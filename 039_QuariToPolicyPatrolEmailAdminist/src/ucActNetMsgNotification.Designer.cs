namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
    using QuariTo.PolicyPatrol.Email.Administration.Utils;

    public partial class ucActNetMsgNotification : ucBaseRuleDialog {

		#region Designer generated code

      private void InitializeComponent() {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActNetMsgNotification));
         this.picCaption = new System.Windows.Forms.PictureBox();
         this.picCategory = new System.Windows.Forms.PictureBox();
         this.panelOptionsTop = new System.Windows.Forms.Panel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.lblAddress = new System.Windows.Forms.Label();
         this.txtAddress = new Xceed.Editors.WinTextBox();
         this.btnAddress = new Xceed.Editors.WinButton();
         this.lblTag = new System.Windows.Forms.Label();
         this.txtTemplate = new Xceed.Editors.WinTextBox();
         this.btnTemplate = new Xceed.Editors.WinButton();
         ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
         this.txtAddress.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).BeginInit();
         this.txtTemplate.SuspendLayout();
         this.SuspendLayout();
         // 
         // picCaption
         // 
         this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
         this.picCaption.Location = new System.Drawing.Point(36, 128);
         this.picCaption.Name = "picCaption";
         this.picCaption.Size = new System.Drawing.Size(20, 20);
         this.picCaption.TabIndex = 13;
         this.picCaption.TabStop = false;
         this.picCaption.Visible = false;
         // 
         // picCategory
         // 
         this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
         this.picCategory.Location = new System.Drawing.Point(12, 128);
         this.picCategory.Name = "picCategory";
         this.picCategory.Size = new System.Drawing.Size(20, 24);
         this.picCategory.TabIndex = 17;
         this.picCategory.TabStop = false;
         this.picCategory.Visible = false;
         // 
         // panelOptionsTop
         // 
         this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
         this.panelOptionsTop.Name = "panelOptionsTop";
         this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
         this.panelOptionsTop.TabIndex = 25;
         // 
         // panel1
         // 
         this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
         this.panel1.Location = new System.Drawing.Point(0, 52);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(368, 4);
         this.panel1.TabIndex = 30;
         // 
         // lblAddress
         // 
         this.lblAddress.Dock = System.Windows.Forms.DockStyle.Top;
         this.lblAddress.Location = new System.Drawing.Point(0, 16);
         this.lblAddress.Name = "lblAddress";
         this.lblAddress.Size = new System.Drawing.Size(368, 16);
         this.lblAddress.TabIndex = 31;
         this.lblAddress.Text = "address";
         // 
         // lblTag
         // 
         this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
         this.lblTag.Location = new System.Drawing.Point(0, 56);
         this.lblTag.Name = "lblTag";
         this.lblTag.Size = new System.Drawing.Size(368, 16);
         this.lblTag.TabIndex = 32;
         this.lblTag.Text = "tag:";
         // 
         // txtAddress
         // 
         this.txtAddress.Controls.Add(this.txtAddress.TextBoxArea);
         this.txtAddress.Controls.Add(this.btnAddress);
         this.txtAddress.Dock = System.Windows.Forms.DockStyle.Top;
         this.txtAddress.DropDownButton = null;
         this.txtAddress.Location = new System.Drawing.Point(0, 32);
         this.txtAddress.Name = "txtAddress";
         this.txtAddress.Size = new System.Drawing.Size(368, 20);
         this.txtAddress.TabIndex = 0;
         // 
         // txtAddress.TextBoxArea
         // 
         this.txtAddress.TextBoxArea.Name = "";
         this.txtAddress.TextBoxArea.SelectOnFocus = true;
         this.txtAddress.TextBoxArea.TabIndex = 0;
         this.txtAddress.UIStyle = Xceed.UI.UIStyle.System;
         // 
         // btnAddress
         // 
         this.btnAddress.Dock = System.Windows.Forms.DockStyle.Right;
         this.btnAddress.Location = new System.Drawing.Point(342, 0);
         this.btnAddress.Name = "btnAddress";
         this.btnAddress.Size = new System.Drawing.Size(24, 18);
         this.btnAddress.TabIndex = 1;
         this.btnAddress.Text = "...";
         this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
         // 
         // txtTemplate
         // 
         this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
         this.txtTemplate.Controls.Add(this.btnTemplate);
         this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
         this.txtTemplate.DropDownButton = null;
         this.txtTemplate.Location = new System.Drawing.Point(0, 72);
         this.txtTemplate.Name = "txtTemplate";
         this.txtTemplate.Size = new System.Drawing.Size(368, 20);
         this.txtTemplate.TabIndex = 1;
         // 
         // txtTemplate.TextBoxArea
         // 
         this.txtTemplate.TextBoxArea.Name = "";
         this.txtTemplate.TextBoxArea.ReadOnly = true;
         this.txtTemplate.TextBoxArea.TabIndex = 0;
         this.txtTemplate.TextBoxArea.TabStop = false;
         this.txtTemplate.UIStyle = Xceed.UI.UIStyle.System;
         // 
         // btnTemplate
         // 
         this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
         this.btnTemplate.Location = new System.Drawing.Point(342, 0);
         this.btnTemplate.Name = "btnTemplate";
         this.btnTemplate.Size = new System.Drawing.Size(24, 18);
         this.btnTemplate.TabIndex = 1;
         this.btnTemplate.Text = "...";
         this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
         // 
         // ucActNetMsgNotification
         // 
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.txtTemplate);
         this.Controls.Add(this.lblTag);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.txtAddress);
         this.Controls.Add(this.lblAddress);
         this.Controls.Add(this.panelOptionsTop);
         this.Controls.Add(this.picCategory);
         this.Controls.Add(this.picCaption);
         this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "ucActNetMsgNotification";
         this.Size = new System.Drawing.Size(368, 156);
         this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
         ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
         this.txtAddress.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).EndInit();
         this.txtTemplate.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
	}

}
