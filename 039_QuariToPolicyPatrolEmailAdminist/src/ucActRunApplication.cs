/*
 * Provides the editor for the run-application action's data string, a pipe-separated list of
 * entries: A plus the application path, P plus a template id, and S for save and reload. SetData
 * parses that string into the controls, GetData rebuilds it from them, and ValidateSelection
 * requires a non-empty path. GetComponentIDList and TranslateData work only on the raw string:
 * they pull out template ids or remap them through a lookup table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Microsoft.Win32;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActRunApplication : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblApp;
		private System.Windows.Forms.Label lblTag;
		private Xceed.Editors.WinTextBox txtApp;
		private Xceed.Editors.WinButton btnApp;
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinCheckBox chkSaveAndReload;
		private Xceed.Editors.WinPanel winPanel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private BaseAction Action=null;
		/// <summary>
		/// SetData sets this field and btnTemplate_Click reads it to fill the template list, so
		/// SetData must run before the template button is used.
		/// </summary>
		private PP_Folder Folder=null;

		public ucActRunApplication(BaseAction Action)
		{
			// Any failure here is shown in an exception dialog instead of being thrown, so the
			// control can be left partly initialized.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);

				this.Action=Action;

				lblApp.Text=ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_LBLAPPLICATION");
				btnApp.Text=ResourceUtils.GetString("BTN_BROWSE");

				lblTag.Text=ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_LBLPARAMETERS");
				btnTemplate.Text=ResourceUtils.GetString("BTN_BROWSE");
				chkSaveAndReload.Text=ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_CHKSAVEANDRELOAD");
			}
			catch (Exception e)
			{
				frmException frmex=new frmException(e);
				frmex.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Control sizes are saved only on an explicit dispose, not when the control is
				// finalized.
				if( disposing )
				{
					//Save control placement & size
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception e)
			{
				frmException frmex=new frmException(e);
				frmex.ShowDialog();
			}
		}

		#region Properties
		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override Size MinimumSize
		{
			get
			{
				return new Size(450, 240);
			}
		}
		#endregion

		#region Functions
		public override void SetData(PP_Folder Folder, string Data)
		{
			try 
			{
				this.Folder=Folder;

				// The controls are cleared first so that values from an earlier SetData call do
				// not stay when the new string leaves an entry out.
				txtApp.Text="";
				txtTemplate.Tag=null;
				txtTemplate.Text="";
				chkSaveAndReload.Checked=false;

				//only allow browsing for the application when running on the local PPS
				btnApp.Visible=this.Folder.Component.Computer.IsLocal;

				//A<file>							(application to run)
				//P<id>								(parameters template)
				//S									(save and reload data)
				if(Data.Length>0)
				{
					// For example, "Anotepad.exe|P12|S" splits into three entries. Empty entries
					// are skipped and unknown prefixes are ignored. If an entry repeats, the last
					// one wins.
					string[] holder=Data.Split("|".ToCharArray());
					foreach(string data in holder)
					{
						if(data.Length>0)
						{
							switch (data.Substring(0, 1))
							{
								case "A":	//file for application to action on
									txtApp.Text=data.Substring(1);
									break;
								case "P":	//Open Template Holder
									// Tag keeps the raw id text, which GetData writes back. Text
									// shows the NAME column looked up in PP4_TEMPLATES by TMPL_ID.
									txtTemplate.Tag=data.Substring(1);
									txtTemplate.Text=DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(data.Substring(1)), "NAME");
									break;
								case "S":
									chkSaveAndReload.Checked=true;
									break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				frmException frmex=new frmException(e);
				frmex.ShowDialog();
			}
		}

		public override void GetData (out string Data, out string Description)
		{
			Data="";
			Description="";
			try
			{
				// The A entry is always written, even when the path is empty. With path
				// notepad.exe, template 12 and the box checked, this builds "Anotepad.exe|P12|S".
				// The description is only the path.
				Data="A" + txtApp.Text;
				Description=txtApp.Text;
				// A null Tag means no template was chosen. ToString works both for the string set
				// by SetData and for the ID set by the template dialog.
				if(txtTemplate.Tag!=null)
				{
					Data+="|P" + txtTemplate.Tag.ToString();
				}
				if(chkSaveAndReload.Checked)
				{
					Data+="|S";
				}
			}
			catch (Exception e)
			{
				frmException frmex=new frmException(e);
				frmex.ShowDialog();
			}
		}

		public override bool ValidateSelection (bool ShowMessage)
		{
			try
			{
				// Only the path is required. The template and the save flag are optional.
				if(this.txtApp.Text.Length==0)
				{
					if(ShowMessage)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}
			}
			catch (Exception e)
			{
				frmException frmex=new frmException(e);
				frmex.ShowDialog();
			}

			return true;
		}

		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			System.Collections.ArrayList IDs=new System.Collections.ArrayList();

			// Only P entries with an id above zero are collected, and duplicates are kept.
			// "Anotepad.exe|P12|S" yields [12].
			string[] ops=Data.Split('|');
			foreach(string op in ops)
			{
				if(op.Length>0)
				{
					int id=MiscUtils.ToInt32(op.Substring(1));
					switch (op.Substring(0,1))
					{
						case "P":
							if(id>0)
							{
								IDs.Add(id);
							}
							break;		
					}
				}
			}
			// The ArrayList holds boxed ints and is converted to an int array through its element
			// type.
			return (int[])IDs.ToArray(System.Type.GetType("System.Int32"));
		}

		public override bool TranslateData (PP_Folder Folder, System.Collections.Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData="";

			// The string is rebuilt entry by entry. A P id found in TranslateIDs is replaced by
			// the mapped value, and every other non-empty entry is copied unchanged. With 12
			// mapped to 40, "Anotepad.exe|P12|S" becomes "Anotepad.exe|P40|S".
			string[] ops=OldData.Split('|');
			foreach(string op in ops)
			{
				if(op.Length>0)
				{
					int id=MiscUtils.ToInt32(op.Substring(1));
					switch (op.Substring(0,1))
					{
						case "P":
							if(id>0)
							{
								// The lookup uses a boxed Int32, so the table's keys must be Int32
								// values to match.
								if(TranslateIDs.ContainsKey(id))
								{
									// The separator is added only after the first kept entry, so
									// the result has no leading pipe.
									if(NewData.Length>0)
									{
										NewData+="|";
									}
									NewData+=op.Substring(0,1)+TranslateIDs[id];
								}
								else
								{
									if(NewData.Length>0)
									{
										NewData+="|";
									}
									NewData+=op;
								}
							}
							else
							{
								if(NewData.Length>0)
								{
									NewData+="|";
								}
								NewData+=op;
							}
							break;
						default:
							if(NewData.Length>0)
							{
								NewData+="|";
							}
							NewData+=op;
							break;					
					}
				}
			}
			return true;
		}
		#endregion

		#region Events-Form
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try 
			{
				// The top spacer takes half the height minus 50 pixels. At a height of 240 it is
				// 70 pixels tall, which pushes the fields down.
				panelOptionsTop.Height=this.Height/2-50;
			}
			catch (Exception ex)
			{
				frmException frmex=new frmException(ex);
				frmex.ShowDialog();
			}
		}
		#endregion

		#region Events-Controls
		private void btnApp_Click(object sender, System.EventArgs e)
		{
			// This button is shown only when the computer is local (see SetData), so the dialog
			// browses the local file system. CheckFileExists rejects paths that do not exist.
			OpenFileDialog dlgOpen=new OpenFileDialog();
			dlgOpen.Title=ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_SELECTAPP_CAPTION");
			dlgOpen.Filter=ResourceUtils.GetString("PP4_RULES_FRMRUNAPPLICATION_SELECTAPP_FILTER");
			dlgOpen.CheckFileExists=true;
			dlgOpen.Multiselect=false;
			if(dlgOpen.ShowDialog(this)==DialogResult.OK)
			{
				txtApp.Text=dlgOpen.FileName;
			}
		}

		private void btnTemplate_Click(object sender, EventArgs e)
		{
			// The current Tag is passed so the list can preselect it. On OK the name goes into
			// Text and the ID into Tag, which GetData writes as P<id>. The form is disposed
			// whether or not the choice is confirmed.
			frmSelectTemplate frmSelTem=new frmSelectTemplate("TAG");
			frmSelTem.FillListEx(Folder, MiscUtils.ToInt32(txtTemplate.Tag));
			if(frmSelTem.ShowDialog(this)==DialogResult.OK)
			{
				txtTemplate.Text=frmSelTem.SelectedItem.Name;
				txtTemplate.Tag=frmSelTem.SelectedItem.ID;
			}
			frmSelTem.Dispose();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRunApplication));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblApp = new System.Windows.Forms.Label();
			this.lblTag = new System.Windows.Forms.Label();
			this.txtApp = new Xceed.Editors.WinTextBox();
			this.btnApp = new Xceed.Editors.WinButton();
			this.txtTemplate = new Xceed.Editors.WinTextBox();
			this.btnTemplate = new Xceed.Editors.WinButton();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkSaveAndReload = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			((System.ComponentModel.ISupportInitialize)(this.txtApp)).BeginInit();
			this.txtApp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).BeginInit();
			this.txtTemplate.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(32, 128);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 128);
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
			this.panelOptionsTop.TabIndex = 22;
			// 
			// lblApp
			// 
			this.lblApp.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblApp.Location = new System.Drawing.Point(0, 16);
			this.lblApp.Name = "lblApp";
			this.lblApp.Size = new System.Drawing.Size(368, 15);
			this.lblApp.TabIndex = 28;
			this.lblApp.Text = "app:";
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(0, 55);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(368, 15);
			this.lblTag.TabIndex = 29;
			this.lblTag.Text = "parameters:";
			// 
			// txtApp
			// 
			this.txtApp.Controls.Add(this.txtApp.TextBoxArea);
			this.txtApp.Controls.Add(this.btnApp);
			this.txtApp.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtApp.DropDownButton = null;
			this.txtApp.Location = new System.Drawing.Point(0, 31);
			this.txtApp.Name = "txtApp";
			this.txtApp.Size = new System.Drawing.Size(368, 20);
			this.txtApp.TabIndex = 0;
			// 
			// txtApp.TextBoxArea
			// 
			this.txtApp.TextBoxArea.Name = "";
			this.txtApp.TextBoxArea.SelectOnFocus = true;
			this.txtApp.TextBoxArea.TabIndex = 0;
			this.txtApp.UIStyle = Xceed.UI.UIStyle.ExplorerBar;
			// 
			// btnApp
			// 
			this.btnApp.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnApp.Location = new System.Drawing.Point(342, 0);
			this.btnApp.Name = "btnApp";
			this.btnApp.Size = new System.Drawing.Size(24, 18);
			this.btnApp.TabIndex = 1;
			this.btnApp.Text = "...";
			this.btnApp.Click += new System.EventHandler(this.btnApp_Click);
			// 
			// txtTemplate
			// 
			this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
			this.txtTemplate.Controls.Add(this.btnTemplate);
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.DropDownButton = null;
			this.txtTemplate.Location = new System.Drawing.Point(0, 70);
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
			this.txtTemplate.UIStyle = Xceed.UI.UIStyle.ExplorerBar;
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
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 51);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(368, 4);
			this.winPanel1.TabIndex = 32;
			// 
			// chkSaveAndReload
			// 
			this.chkSaveAndReload.Checked = false;
			this.chkSaveAndReload.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSaveAndReload.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSaveAndReload.Location = new System.Drawing.Point(0, 94);
			this.chkSaveAndReload.Name = "chkSaveAndReload";
			this.chkSaveAndReload.Size = new System.Drawing.Size(368, 20);
			this.chkSaveAndReload.TabIndex = 2;
			this.chkSaveAndReload.Text = "save && reload";
			this.chkSaveAndReload.UIStyle = Xceed.UI.UIStyle.ExplorerBar;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 90);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(368, 4);
			this.winPanel2.TabIndex = 34;
			// 
			// ucActRunApplication
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.chkSaveAndReload);
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.txtTemplate);
			this.Controls.Add(this.lblTag);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.txtApp);
			this.Controls.Add(this.lblApp);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActRunApplication";
			this.Size = new System.Drawing.Size(368, 152);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			((System.ComponentModel.ISupportInitialize)(this.txtApp)).EndInit();
			this.txtApp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).EndInit();
			this.txtTemplate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
