/*
 * Declares COM-visible ribbon and backstage enumerations and event delegates, each delegate taking
 * an object sender and its own argument class. The System import supplies the Flags attribute used
 * by BackstageViewShowRibbonItems.
 */
using System;
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Ribbon
{
  [ComVisible(true)]
  public enum AppMenuFileLabelHitTest
  {
    None = 0,
    Label = 1,
    LabelImage = 2,
  }

  [ComVisible(true)]
  public delegate void BackstageViewItemCustomDrawEventHandler(object sender, BackstageViewItemCustomDrawEventArgs e);

  [ComVisible(true)]
  public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

  [ComVisible(true)]
  public enum BackstageViewPaintStyle
  {
    Default = 0,
    Skinned = 1,
    Flat = 2,
  }

  /// <summary>
  /// Flags makes these bit values combinable. All is 14, which is FormButtons 2 plus Title 4 plus
  /// PageHeaderItems 8, so All excludes Default 1 and All.HasFlag(Default) is false. HasFlag(None)
  /// is true for any value, since None is 0.
  /// </summary>
  [Flags]
  [ComVisible(true)]
  public enum BackstageViewShowRibbonItems
  {
    None = 0,
    Default = 1,
    FormButtons = 2,
    Title = 4,
    PageHeaderItems = 8,
    All = 14,
  }

  [ComVisible(true)]
  public enum BackstageViewStyle
  {
    Default = 0,
    Office2010 = 1,
    Office2013 = 2,
  }

  /// <summary>
  /// Classic is 0, so an unset CommandLayout is Classic rather than Simplified.
  /// </summary>
  [ComVisible(true)]
  public enum CommandLayout
  {
    Classic = 0,
    Simplified = 1,
  }

  [ComVisible(true)]
  public delegate void CommandLayoutChangedEventHandler(object sender, CommandLayoutChangedEventArgs e);

  [ComVisible(true)]
  public delegate void CustomizeQatMenuEventHandler(object sender, CustomizeQatMenuEventArgs e);

  [ComVisible(true)]
  public delegate void GalleryFilterMenuEventHandler(object sender, GalleryFilterMenuEventArgs e);

  [ComVisible(true)]
  public delegate void GalleryFilterMenuItemClickEventHandler(object sender, GalleryFilterMenuClickEventArgs e);

  [ComVisible(true)]
  public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

  [ComVisible(true)]
  public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);

  [ComVisible(true)]
  public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

  [ComVisible(true)]
  public enum GalleryItemGroupCaptionAlignment
  {
    Left = 0,
    Center = 1,
    Right = 2,
    Stretch = 3,
  }

  [ComVisible(true)]
  public delegate void GallerySelectionEventHandler(object sender, GallerySelectionEventArgs e);
}
