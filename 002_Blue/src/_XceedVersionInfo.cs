/// <summary>
/// Holds compile-time version constants: Version joins BaseVersion "1.1" with
/// _XceedVersionInfoCommon.Build, and PublicKey reuses that shared class's value.
/// </summary>
internal class _XceedVersionInfo
{
  public const string BaseVersion = "1.1";
  public const string Version = BaseVersion + _XceedVersionInfoCommon.Build;
  public const string FrameworkVersion = "1.0.5000.0";

  public const string PublicKey = _XceedVersionInfoCommon.PublicKey;

  public _XceedVersionInfo()
  {
  }
}
