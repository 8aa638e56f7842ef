/*
 * Builds version and assembly-identity strings entirely from constant concatenation, so every
 * value is fixed at compile time and copied into any code that reads it.
 */
namespace Xceed
{
  using System;

  internal class _XceedVersionInfo
  {
    public const string BaseVersion = "3.3";
    /// <summary>
    /// Appends the build suffix to the base, giving "3.3.7205.0".
    /// </summary>
    public const string Version = BaseVersion + _XceedVersionInfoCommon.Build;
    public const string FullVersion = Version + ", Culture=neutral, PublicKeyToken=ba83ff368b7563c6";
    /// <summary>
    /// Editing Day, Build or BaseVersion changes this display name as well.
    /// </summary>
    public const string DesignFullName = "Xceed.SmartUI.Design, Version=" + FullVersion;
    public const Int32 ResourceFileRevisionNumber = 0;
  }

  internal class _XceedVersionInfoCommon
  {
    public const String Day = ".7205";
    public const String Build = Day + ".0";
    public const String PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2";
  }
}
