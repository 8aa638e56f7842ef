/*
 * Sets assembly-wide metadata for a theme library, keeps version and public-key strings as
 * constants in two internal classes, and defines one theme class. That class adds no members of
 * its own: it passes a fixed theme name and its own assembly to the WindowsXPTheme base
 * constructor.
 */
using System;
using System.Reflection;
using System.Resources;

using Xceed.UI.WindowsXP;

[assembly: CLSCompliant( true )]

[assembly: AssemblyTitle( "Xceed WindowsXP Theme for Xceed UI" )]
[assembly: AssemblyDescription( "Xceed WindowsXP Theme for Xceed UI for .NET" )]
[assembly: AssemblyCompany( "Xceed Software Inc." )]
[assembly: AssemblyProduct( "Xceed UI for .NET" )]
[assembly: AssemblyCopyright( "Copyright \x00a9 Xceed Software Inc.2001-2004" )]

[assembly: NeutralResourcesLanguage( "en-US" )]
[assembly: SatelliteContractVersion( "1.0.0.0" )]

/// <summary>
/// Every member is a const, so its value is copied into any code that uses it when that code is
/// compiled.
/// </summary>
internal class _XceedVersionInfo
{

  public const string BaseVersion = "1.1";
  /// <summary>
  /// Version is BaseVersion "1.1" followed by Build ".6353.0", written out as one literal.
  /// </summary>
  public const string Version = "1.1.6353.0";
  public const string FrameworkVersion = "1.0.5000.0";
  public const string PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2";
}

internal class _XceedVersionInfoCommon
{
  /// <summary>
  /// Day is Build with its trailing ".0" removed.
  /// </summary>
  public const string Day = ".6353";
  public const string Build = ".6353.0";
  public const string PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2";
}

namespace Xceed.UI.WindowsXP.OliveGreen
{
  public class WindowsXPOliveGreen : WindowsXPTheme
  {
    #region Constructors

    /// <summary>
    /// Each instance receives the same name, "WindowsXP.OliveGreen", and the assembly that contains
    /// this class.
    /// </summary>
    public WindowsXPOliveGreen()
      : base( "WindowsXP.OliveGreen", Assembly.GetAssembly( typeof( WindowsXPOliveGreen ) ) )
    {
    }

    #endregion
  }
}
