// Stands in for Xceed UI for .NET (Xceed.UI): the UIStyle enumeration, the themed control base and the
// Windows XP theme base that the theme assemblies derive from. Styles are stored and draw the plain
// Windows look.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Xceed.UI
{
	public enum UIStyle
	{
		System, Standard, Flat, UltraFlat, Office2000, OfficeXP, Office2003, Office11, Office2007, Office2007Black, Office2007Blue,
		WindowsXP, WindowsClassic, WinXP, Win2000, Windows2K, XP, Blue, Card, Default, DotNet, Net, Excel2003, ExplorerBar, List,
		Microsoft, Microsoft2003, MicrosoftOffice2003, Native, OpenSilver, PowerMenu, Professional, Smart, Standard2003, Standard2K3,
		SystemStyle, ThemedOld, UICompact, UseWhidbeyStyle, VS2005, Visio2003, VisualStudio, VisualStudio2005, Whidbey,
		WindowsXpFlatDark, Xceed, Xceed2007, XceedTheme
	}

	/// <summary>Scrollable container that carries a UIStyle; the base of the Xceed panels and text boxes.</summary>
	public class ThemedScrollableControl : Panel, ISupportInitialize
	{
		private UIStyle g_uiStyle = UIStyle.System;

		public virtual UIStyle UIStyle
		{
			get { return g_uiStyle; }
			set { g_uiStyle = value; Invalidate(); }
		}

		public void BeginInit()
		{
			SuspendLayout();
		}

		public void EndInit()
		{
			ResumeLayout();
		}
	}
}

namespace Xceed.UI.WindowsXP
{
	/// <summary>Windows XP colour theme: a name and the assembly holding the theme's resources.</summary>
	public class WindowsXPTheme
	{
		private string g_name;
		private Assembly g_assembly;

		protected WindowsXPTheme( string name, Assembly resourceAssembly )
		{
			g_name = name;
			g_assembly = resourceAssembly;
		}

	}
}
