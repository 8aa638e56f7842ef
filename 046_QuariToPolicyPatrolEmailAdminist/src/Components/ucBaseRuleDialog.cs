using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Base for rule-setting dialogs. Every member is a virtual default that accepts anything and
	/// returns empty data (translation returns the data as given), so a subclass only overrides what its
	/// rule needs.
	/// </summary>
	public class ucBaseRuleDialog : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		public ucBaseRuleDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            ResourceUtils.UpdateFont(this);
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public virtual string Caption
		{
			get
			{
				return "";
			}
		}

		public virtual System.Drawing.Image CaptionImage
		{
			get
			{
				return null;
			}
		}

		public virtual System.Drawing.Image CategoryImage
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Returns an empty 0 by 0 size rather than the control's own minimum, and hides the
		/// inherited property.
		/// </summary>
		public virtual System.Drawing.Size MinimumSize
		{
			get
			{
				return new System.Drawing.Size();
			}
		}

		public virtual void SetData(PP_Folder Folder, string Data)
		{
		}

		public virtual void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
		}

		public virtual bool ValidateSelection(bool ShowMessage)
		{
			return true;
		}

		/// <summary>
		/// The default reports no referenced components, as an empty array, never null.
		/// </summary>
		public virtual int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			return new int[0] ;
		}

		/// <summary>
		/// The default references no components, so it reports success and returns the data
		/// unchanged.
		/// </summary>
		public virtual bool TranslateData(PP_Folder Folder, System.Collections.Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData = OldData;
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			base.Name = "ucBaseRuleDialog";
			base.Size = new System.Drawing.Size(392, 184);
		}
		#endregion
	}
}
