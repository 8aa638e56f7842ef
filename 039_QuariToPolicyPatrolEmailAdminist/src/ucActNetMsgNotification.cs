/*
 * Edits the data string for the network message action: an address entry prefixed A and a template
 * id prefixed T, joined by a pipe, such as Ax|T12. SetData parses that string into the two text
 * boxes, keeping the template id in txtTemplate.Tag and showing the template name looked up from
 * PP4_TEMPLATES, and GetData writes them back in the same form. The two browse buttons replace
 * either value through selection dialogs that use the folder passed to SetData. GetComponentIDList
 * and TranslateData read the same format to list and remap template ids. Exceptions are shown in
 * frmException instead of being thrown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucActNetMsgNotification : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblTag;
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private Xceed.Editors.WinTextBox txtAddress;
		private Xceed.Editors.WinButton btnAddress;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Action is the owning action passed to the constructor; Folder is set by SetData and used
		/// by both browse dialogs and the template name lookup.
		/// </summary>
		private BaseAction Action = null;
		private PP_Folder Folder = null;


		public ucActNetMsgNotification(BaseAction Action)
		{
			try
			{
				// This call is required by the SmartUI Designer.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Restores a saved control size; Dispose saves it back with SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				lblAddress.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_LBLUSER");
				btnAddress.Text = ResourceUtils.GetString("BTN_BROWSE");
				lblTag.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_LBLTAG");
				btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.Action = Action;
				
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing )
				{
					// Saved only on an explicit dispose, before base.Dispose tears down the
					// controls.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
					if(components != null )
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}



		#region "Public Properties"

		/// <summary>
		/// Get the image to display on the header of the screen
		/// </summary>
		public override System.Drawing.Image CaptionImage
		{
			get { return this.picCaption.Image; }
		}

		/// <summary>
		/// Get the image to display in the category panel
		/// </summary>
		public override System.Drawing.Image CategoryImage
		{
			get { return this.picCategory.Image; }
		}

		/// <summary>
		/// Get minimum size for the dialog
		/// </summary>
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				// A fixed size, independent of the designer size of 368 by 156.
				return new System.Drawing.Size(450,240);
			}
		}


		#endregion


		#region "Public members"

		/// <summary>
		/// Fill controls based on the passed parameters
		/// </summary>
		/// <param name="Data"></param>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				// All fields are cleared first, so an empty Data string, or one without A or T
				// entries, leaves the dialog blank with a null template Tag.
				this.txtAddress.Text = "";
				this.txtTemplate.Tag = null;
				this.txtTemplate.Text = "";

				// Split Data into parts
				if (Data.Length > 0)
				{
					string[] dataparts = Data.Split("|".ToCharArray());
					foreach (string dataitem in dataparts)
					{
						// Entries of one character or less carry no value and are skipped, and
						// unknown prefixes fall through the switch. For Ax|T12 the address becomes
						// x and Tag becomes the string 12.
						if (dataitem.Length > 1)
						{
							switch (dataitem.Substring(0,1))
							{

								case "A":
									this.txtAddress.Text = dataitem.Substring(1);
									break;
								case "T":
									this.txtTemplate.Tag = dataitem.Substring(1);
									// The shown name comes from the NAME column of PP4_TEMPLATES
									// for the row TMPL_ID=12 in the example, while Tag keeps the
									// id as text.
									this.txtTemplate.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(dataitem.Substring(1)).ToString(), "NAME");
									break;
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Retrieve Data and Description strings
		/// </summary>
		/// <param name="Data"></param>
		/// <param name="Description"></param>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				// Writes the A entry first and the T entry second, so address x with Tag 12 gives
				// Ax|T12; the rule description is the address alone.
				Data = "A" + this.txtAddress.Text + "|T" + this.txtTemplate.Tag.ToString();
				Description = this.txtAddress.Text;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Validate user selection
		/// </summary>
		/// <param name="ShowMessage"></param>
		/// <returns></returns>
		public override bool ValidateSelection(bool ShowMessage)
		{

			try
			{
				// The address is checked before the template, so only the first missing value is
				// reported; ShowMessage false makes the check silent.
				if (this.txtAddress.Text.Length == 0)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Stop);
					return false;
				}

				if (this.txtTemplate.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_VALIDATION_NOTEMPLATESELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Stop);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}

			// Also reached after an exception has been caught and shown.
			return true;
		}

		/// <summary>
		/// loop through data to get all IDs of components used
		/// </summary>
		/// <param name="Folder"></param>
		/// <param name="Data"></param>
		/// <returns></returns>
		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			System.Collections.ArrayList myList = new System.Collections.ArrayList();

			int ID;
			foreach (string atom in Data.Split("|".ToCharArray()))
			{
				if (atom.Length > 0)
				{
					// Every non-empty atom is parsed, but only T entries with a positive id are
					// kept; for Ax|T12|T0 the result is {12}.
					ID = MiscUtils.ToInt32(atom.Substring(1));
					if (atom.StartsWith("T") && ID > 0)
					{
						myList.Add(ID);
					}
				}
			}

			// The typed conversion turns the ArrayList of boxed ints into an int array.
			return (int[])myList.ToArray(Type.GetType("System.Int32"));
		}

		/// <summary>
		/// Map IDs in Olddata to new IDs and provide the translated string in NewData
		/// </summary>
		/// <param name="Folder"></param>
		/// <param name="TranslateIDs"></param>
		/// <param name="OldData"></param>
		/// <param name="NewData"></param>
		/// <returns></returns>
		public override bool TranslateData(PP_Folder Folder, System.Collections.Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData = "";

			int ID;
			foreach (string atom in OldData.Split("|".ToCharArray()))
			{
				if (atom.Length > 0)
				{
					ID = MiscUtils.ToInt32(atom.Substring(1));
					// Only positive T ids found in TranslateIDs are remapped. Other atoms,
					// including A entries and unmapped T ids, are copied unchanged, and empty
					// atoms are dropped. With {12:40}, Ax|T12 becomes Ax|T40.
					if (atom.StartsWith("T") && ID > 0)
					{
						if (TranslateIDs.ContainsKey(ID))
						{
							if (NewData.Length > 0) NewData += "|";
							NewData += atom.Substring(0,1) + TranslateIDs[ID].ToString();
						}
						else
						{
							if (NewData.Length > 0) NewData += "|";
							NewData += atom;
						}
					}
					else
					{
						if (NewData.Length > 0) NewData += "|";
						NewData += atom;
					}
				}
			}

			// Always reports success; no path here returns false.
			return true;
		}

		#endregion

		private void ucActPriMove_Resize(object sender,System.EventArgs e)
		{
			try
			{
				// Sizes the top spacer to half the control height minus 40, which pushes the
				// docked fields below it down; at 240 pixels high it becomes 80.
				this.panelOptionsTop.Height = (this.Height/2) - 40;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			try
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser(true);
				frm.FillList(this.Folder, true);
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// The chosen domain addresses replace the address text rather than being
					// appended to it.
					this.txtAddress.Text = frm.SelectedDomainAddresses;
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnTemplate_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("TAG");
			// The current template id preselects the list; after OK both the shown name and the
			// Tag id are replaced.
			frm.FillListEx(this.Folder, QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(this.txtTemplate.Tag));
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				this.txtTemplate.Text = frm.SelectedItem.Name;
				this.txtTemplate.Tag = frm.SelectedItem.ID;
			}
			frm.Dispose();
		}
	}
}
