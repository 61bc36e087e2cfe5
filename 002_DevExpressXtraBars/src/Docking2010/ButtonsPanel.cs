using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Docking2010
{
  // The header buttons panel and its buttons, named by INavigationPage.

  [ComVisible(true)]
  public class ButtonsPanel { }

  [ComVisible(true)]
  public class ButtonCollection { }
}
