/*
 * Declares ten COM-visible event-argument types, giving the ribbon's handler signatures distinct
 * parameter types while every instance behaves just like a bare EventArgs.
 */
using System;
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Ribbon
{
  // The arguments of the handlers in RibbonTypes.cs. They carry no data of their own yet.

  [ComVisible(true)]
  public class BackstageViewItemCustomDrawEventArgs : EventArgs { }

  /// <summary>
  /// Each class derives straight from EventArgs and not from one another, so an argument of one
  /// type is never accepted where another is expected.
  /// </summary>
  [ComVisible(true)]
  public class BackstageViewItemEventArgs : EventArgs { }

  [ComVisible(true)]
  public class CommandLayoutChangedEventArgs : EventArgs { }

  [ComVisible(true)]
  public class CustomizeQatMenuEventArgs : EventArgs { }

  [ComVisible(true)]
  public class GalleryFilterMenuClickEventArgs : EventArgs { }

  [ComVisible(true)]
  public class GalleryFilterMenuEventArgs : EventArgs { }

  [ComVisible(true)]
  public class GalleryItemClickEventArgs : EventArgs { }

  [ComVisible(true)]
  public class GalleryItemCustomDrawEventArgs : EventArgs { }

  [ComVisible(true)]
  public class GalleryItemEventArgs : EventArgs { }

  [ComVisible(true)]
  public class GallerySelectionEventArgs : EventArgs { }
}
