/*
 * Declares nine empty COM-visible navigation classes. Each gives other code a type to name, and
 * none carries state, members or behaviour of its own.
 */
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Navigation
{
  // The navigation classes that the interfaces in NavigationInterfaces.cs name.

  [ComVisible(true)]
  public class NavElement { }

  [ComVisible(true)]
  public class NavigationPageBaseCollection { }

  [ComVisible(true)]
  public class NavigationPageImageOptions { }

  [ComVisible(true)]
  public class NavigationPageViewInfo { }

  [ComVisible(true)]
  public class NavigationPaneViewInfo { }

  [ComVisible(true)]
  public class TileBar { }

  [ComVisible(true)]
  public class TileBarWindow { }

  [ComVisible(true)]
  public class TileNavButtonCollection { }

  [ComVisible(true)]
  public class TileNavElement { }
}
