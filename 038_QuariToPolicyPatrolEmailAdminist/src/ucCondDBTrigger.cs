/*
 * Edits the data of a condition whose settings are a SQL connection and a query. SetData runs
 * first: it stores the folder, builds the query editor's field menu and splits the pipe-separated
 * string into the server text, the connection string in txtDatabase.Tag and the query. The browse
 * button fills the first two, and GetData joins all three in S, C, Q order. ValidateSelection
 * needs a connection string and a non-blank query, and can optionally test the connection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;

using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondDBTrigger : ucBaseRuleDialog
	{
		//Member Variables
		private BaseCondition	Condition = null;
		/// <summary>
		/// Set by SetData and handed to frmSQLServer in the browse handler.
		/// </summary>
		private PP_Folder Folder = null;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblQuery;
		private Xceed.Editors.WinTextBox txtDatabase;
		private Xceed.Editors.WinButton btnBrowseGreylist;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.Panel panel1;
		private QuariTo.PolicyPatrol.UI.resTagEditor txtQuery;

		public ucCondDBTrigger(BaseCondition condition)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.Condition = condition;

				lblDatabase.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMDBTRIGGER_LBLDATABASE");
				lblQuery.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMDBTRIGGER_LBLQUERY");
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}


		/// <summary>
		/// Both picture boxes are hidden; they exist only to carry these images from the resources.
		/// </summary>
		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return(new System.Drawing.Size(530, 220));
			}
		}


		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				string[] DynamicNames = null;
				string[] DynamicVal = null;
				string[] CaptionVal = null;
				string[] CaptionNames = null;
				string[] ConditionIDs = null;
				// The five arrays come from the folder's computer Codebase and feed the query
				// editor's field menu.
				DataUtils.GetFieldLists(this.Folder.Component.Computer.Codebase, out DynamicNames, out DynamicVal, out CaptionVal, out CaptionNames, out ConditionIDs);
				this.txtQuery.InitFieldMenuEx(DynamicNames, DynamicVal, CaptionVal, CaptionNames, ConditionIDs);

				// These are cleared first so that a segment missing from Data leaves its field
				// empty rather than keeping an earlier value.
				this.txtDatabase.TextBoxArea.Text = ""; 
				this.txtDatabase.Tag = null;
				this.txtQuery.TagText = "";

				// Data can have:
				// S = SQL Server.
				// C = Connection String.
				// Q= Query.
				string[] ArrData = Data.Split("|".ToCharArray());
				foreach(string strData in ArrData)
				{
					if (strData.Length > 0)
					{
					switch (strData.Substring(0, 1))
						{
							case "S": this.txtDatabase.TextBoxArea.Text = strData.Substring(1, strData.Length-1); 
								break;
							case "C": this.txtDatabase.Tag = strData.Substring(1, strData.Length-1); 
								break;
							case "Q": this.txtQuery.TagText = strData.Substring(1, strData.Length-1); 
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				// Tag is concatenated even when null, which gives an empty C segment. For example,
				// the text SRV1, no Tag and the query x yield "SSRV1|C|Qx", and SetData reads that
				// C back as an empty string, not null. Description stays empty.
				Data = "S" + this.txtDatabase.TextBoxArea.Text
					 + "|C" + this.txtDatabase.Tag + "|Q" + this.txtQuery.TagText;
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// A null Tag means no connection string was loaded or picked through the browse
				// dialog.
				if (this.txtDatabase.Tag == null)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMDBTRIGGER_VALIDATE_NOCONNSTRING"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.txtDatabase.Focus();
					return(false);
				}

				if (this.txtQuery.TagText.Trim().Length == 0)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMDBTRIGGER_VALIDATE_INVALIDQUERY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.txtQuery.Focus();
					return(false);
				}

				// The live connection test runs only when asked, and the progress form is closed
				// on both the failure and the success path.
				if (ShowMessage)
				{
					ProgressFormEx pe = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMDBTRIGGER_VERIFYDATABASE_PROGRESS"), false);
					string Err = "";

					if (!SQLUtils.CheckSQLConnection(this.txtDatabase.Tag.ToString(), out Err))
					{					
						pe.CloseIt();
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMDBTRIGGER_VALIDATE_DBERROR", Err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.txtDatabase.Focus();
						return(false);
					}
					pe.CloseIt();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
			return(true);
		}	


		#region "Designed Code"

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondDBTrigger));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.txtQuery = new QuariTo.PolicyPatrol.UI.resTagEditor();
			this.lblQuery = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtDatabase = new Xceed.Editors.WinTextBox();
			this.btnBrowseGreylist = new Xceed.Editors.WinButton();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.txtDatabase.BeginInit();
			this.txtDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(392, 96);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(420, 96);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.txtQuery);
			this.panelOptions.Controls.Add(this.lblQuery);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.txtDatabase);
			this.panelOptions.Controls.Add(this.lblDatabase);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 8);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(464, 88);
			this.panelOptions.TabIndex = 18;
			// 
			// txtQuery
			// 
			this.txtQuery.BackColor = System.Drawing.SystemColors.Window;
			this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtQuery.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtQuery.Location = new System.Drawing.Point(0, 56);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(464, 28);
			this.txtQuery.TabIndex = 89;
			this.txtQuery.TagText = "";
			// 
			// lblQuery
			// 
			this.lblQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblQuery.Location = new System.Drawing.Point(0, 40);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(464, 16);
			this.lblQuery.TabIndex = 85;
			this.lblQuery.Text = "Query (%EMAIL% to insert email address):";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 4);
			this.panel1.TabIndex = 88;
			// 
			// txtDatabase
			// 
			this.txtDatabase.Controls.Add(this.txtDatabase.TextBoxArea);
			this.txtDatabase.Controls.Add(this.btnBrowseGreylist);
			this.txtDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDatabase.DropDownButton = null;
			this.txtDatabase.Location = new System.Drawing.Point(0, 16);
			this.txtDatabase.Name = "txtDatabase";
			this.txtDatabase.Size = new System.Drawing.Size(464, 20);
			this.txtDatabase.TabIndex = 0;
			this.txtDatabase.TextBoxArea.Name = "";
			this.txtDatabase.TextBoxArea.ReadOnly = true;
			this.txtDatabase.TextBoxArea.TabIndex = 0;
			this.txtDatabase.TextBoxArea.TabStop = false;
			this.txtDatabase.UIStyle = Xceed.UI.UIStyle.Professional;
			// 
			// btnBrowseGreylist
			// 
			this.btnBrowseGreylist.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnBrowseGreylist.Location = new System.Drawing.Point(438, 0);
			this.btnBrowseGreylist.Name = "btnBrowseGreylist";
			this.btnBrowseGreylist.Size = new System.Drawing.Size(24, 18);
			this.btnBrowseGreylist.TabIndex = 1;
			this.btnBrowseGreylist.Text = "...";
			this.btnBrowseGreylist.Click += new System.EventHandler(this.btnBrowseGreylist_Click);
			// 
			// lblDatabase
			// 
			this.lblDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDatabase.Location = new System.Drawing.Point(0, 0);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(464, 16);
			this.lblDatabase.TabIndex = 84;
			this.lblDatabase.Text = "Connection string:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(464, 8);
			this.panel2.TabIndex = 19;
			// 
			// ucCondDBTrigger
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucCondDBTrigger";
			this.Size = new System.Drawing.Size(464, 128);
			this.panelOptions.ResumeLayout(false);
			this.txtDatabase.EndInit();
			this.txtDatabase.ResumeLayout(false);
			this.ResumeLayout(false);
		}		
		#endregion 

		/// <summary>
		/// The text area is read-only, so within this control only this handler and SetData set the
		/// server and the connection string. The current string is passed in so the dialog starts
		/// from it, and Cancel leaves both unchanged.
		/// </summary>
		private void btnBrowseGreylist_Click(object sender, EventArgs e)
		{
			frmSQLServer f = new frmSQLServer(this.Folder);
			if (this.txtDatabase.Tag != null)
			{
				f.ConnectionString = this.txtDatabase.Tag.ToString();
			}

			if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				this.txtDatabase.TextBoxArea.Text = f.SQLServer;
				this.txtDatabase.Tag = f.ConnectionString;
			}
		}
	}
}
