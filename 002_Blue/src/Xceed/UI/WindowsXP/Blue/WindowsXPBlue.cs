/*
 * Creates the WindowsXP.Blue theme by handing its name and its own assembly to the base class.
 */
using System.Reflection;

namespace Xceed.UI.WindowsXP.Blue
{
  public class WindowsXPBlue : WindowsXPTheme
  {
    public WindowsXPBlue() : base( "WindowsXP.Blue", Assembly.GetAssembly( typeof( WindowsXPBlue ) ) ) { }
  }
}
