/*
 * Declares the option enumerations of the navigation namespace, all COM-visible except one
 * internal type, with every member given an explicit value. Reordering lines changes nothing, but
 * renumbering changes what integers resolve to. A fresh field or default(T) takes the zero member,
 * and in several enumerations below that member is not the one named Default.
 */
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Navigation
{
  [ComVisible(true)]
  public enum AccordionControlDisplayMode
  {
    Inline = 0,
    Overlay = 1,
    Minimal = 2,
  }

  [ComVisible(true)]
  public enum AccordionControlHitTest
  {
    None = 0,
    Group = 1,
    Item = 2,
    ContextButtons = 3,
    ScrollBar = 4,
    Button = 5,
    ExpandButton = 6,
    Footer = 7,
    Header = 8,
    DesignerLink = 9,
  }

  [ComVisible(true)]
  public enum AccordionControlRootDisplayMode
  {
    Default = 0,
    Footer = 1,
  }

  /// <summary>
  /// Minimized is 0, so an unset AccordionControlState reads as Minimized, not Normal.
  /// </summary>
  [ComVisible(true)]
  public enum AccordionControlState
  {
    Minimized = 0,
    Normal = 1,
  }

  [ComVisible(true)]
  public enum AccordionControlViewType
  {
    Standard = 0,
    HamburgerMenu = 1,
  }

  /// <summary>
  /// Expanded is 0, so default(AccordionElementState) is Expanded rather than Collapsed.
  /// </summary>
  [ComVisible(true)]
  public enum AccordionElementState
  {
    Expanded = 0,
    Collapsed = 1,
  }

  /// <summary>
  /// Far is 0 and Near is 1, so an unset footer alignment is Far.
  /// </summary>
  [ComVisible(true)]
  public enum AccordionItemFooterAlignment
  {
    Far = 0,
    Near = 1,
  }

  [ComVisible(true)]
  public enum ActiveGroupDisplayMode
  {
    GroupHeaderAndContent = 0,
    GroupContent = 1,
  }

  /// <summary>
  /// None is 0 and Default is 4, so default(AnimationType) is None. Default has to be assigned
  /// explicitly.
  /// </summary>
  [ComVisible(true)]
  public enum AnimationType
  {
    None = 0,
    Simple = 1,
    Spline = 2,
    Office2016 = 3,
    Default = 4,
  }

  [ComVisible(true)]
  public enum BackColorMode
  {
    Default = 0,
    UseTileBackColor = 1,
    UseBeakColor = 2,
  }

  /// <summary>
  /// ShowBeforeItems is 0 while Default is 3, so an unset value means ShowBeforeItems.
  /// </summary>
  [ComVisible(true)]
  public enum CustomizationButtonVisibility
  {
    ShowBeforeItems = 0,
    ShowAfterItems = 1,
    Hidden = 2,
    Default = 3,
  }

  /// <summary>
  /// Being internal and without ComVisible, DropDownShowMode can be used only inside this assembly
  /// and is not exposed to COM or outside callers.
  /// </summary>
  internal enum DropDownShowMode
  {
    FromTileBar = 0,
    FromTileNavPane = 1,
  }

  [ComVisible(true)]
  public enum ElementPositionOnExpanding
  {
    Default = 0,
    Fixed = 1,
    ScrollUp = 2,
  }

  [ComVisible(true)]
  public enum ElementStyle
  {
    Group = 0,
    Item = 1,
  }

  [ComVisible(true)]
  public enum ExpandElementMode
  {
    Single = 0,
    Multiple = 1,
    SingleItem = 2,
  }

  /// <summary>
  /// Minimized is 0, as in AccordionControlState, so an unset HamburgerMenuState is Minimized.
  /// </summary>
  [ComVisible(true)]
  public enum HamburgerMenuState
  {
    Minimized = 0,
    Expanded = 1,
  }

  [ComVisible(true)]
  public enum HeaderElementAlignment
  {
    Left = 0,
    Right = 1,
  }

  [ComVisible(true)]
  public enum HeaderElementType
  {
    HeaderControl = 0,
    ContextButtons = 1,
    Image = 2,
    Text = 3,
  }

  [ComVisible(true)]
  public enum ImageLayoutMode
  {
    OriginalSize = 0,
    Squeeze = 1,
    Stretch = 2,
  }

  [ComVisible(true)]
  public enum ItemImageAlignment
  {
    Default = 0,
    Near = 1,
    Far = 2,
  }

  [ComVisible(true)]
  public enum ItemImageVisibility
  {
    Default = 0,
    InCompactMode = 1,
    Always = 2,
  }

  [ComVisible(true)]
  public enum ItemShowMode
  {
    Default = 0,
    Image = 1,
    Text = 2,
    ImageAndText = 3,
    ImageOrText = 4,
  }

  [ComVisible(true)]
  public enum LinePosition
  {
    BelowText = 0,
    AboveText = 1,
  }

  [ComVisible(true)]
  public enum MinimizeButtonMode
  {
    Default = 0,
    Inverted = 1,
  }

  [ComVisible(true)]
  public enum NavButtonAlignment
  {
    Default = 0,
    Left = 1,
    Right = 2,
  }

  [ComVisible(true)]
  public enum NavigationBarMenuKind
  {
    CustomizationButton = 0,
    Item = 1,
  }

  /// <summary>
  /// Default is 0, and Collapsed, Regular and Expanded rise from 1 to 3 in that order. Any ordered
  /// comparison such as state &gt; Regular would rely on that numbering.
  /// </summary>
  [ComVisible(true)]
  public enum NavigationPaneState
  {
    Default = 0,
    Collapsed = 1,
    Regular = 2,
    Expanded = 3,
  }

  [ComVisible(true)]
  public enum OfficeNavigationBarViewMode
  {
    Default = 0,
    Office = 1,
    Skinned = 2,
    Tab = 3,
  }

  /// <summary>
  /// Touch is 0 and Default is 1, so default(ScrollBarMode) is Touch, not Default.
  /// </summary>
  [ComVisible(true)]
  public enum ScrollBarMode
  {
    Touch = 0,
    Default = 1,
    Hidden = 2,
    Auto = 3,
    /// <summary>
    /// AutoCollapse stays a valid value at 4. Browsable(false) hides it from property grids and
    /// EditorBrowsableState.Never hides it from IntelliSense, yet code can still assign it. Fluent
    /// follows at 5.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    AutoCollapse = 4,
    Fluent = 5,
  }

  [ComVisible(true)]
  public enum SelectElementMode
  {
    MouseDown = 0,
    MouseUp = 1,
  }

  [ComVisible(true)]
  public enum SelectionColorMode
  {
    Default = 0,
    UseItemBackColor = 1,
  }

  [ComVisible(true)]
  public enum ShowDirection
  {
    Normal = 0,
    Inverted = 1,
  }

  [ComVisible(true)]
  public enum ShowFilterControl
  {
    Always = 0,
    Never = 1,
    Auto = 2,
  }

  [ComVisible(true)]
  public enum TextPosition
  {
    AfterImage = 0,
    BeforeImage = 1,
  }

  [ComVisible(true)]
  public enum TileBarItemSize
  {
    Default = 0,
    Medium = 1,
    Wide = 2,
  }

  [ComVisible(true)]
  public enum TileNavPaneHandlerState
  {
    Normal = 0,
    DragMode = 1,
  }

  [ComVisible(true)]
  public enum TileNavPaneHitTest
  {
    Outside = 0,
    Control = 1,
    Button = 2,
  }

  /// <summary>
  /// ShowCategories is 0 and Default is 2, so an unset value is ShowCategories.
  /// </summary>
  [ComVisible(true)]
  public enum TileNavPaneMainButtonBehavior
  {
    ShowCategories = 0,
    ShowDefaultCategoryItems = 1,
    Default = 2,
  }

  /// <summary>
  /// AllElements is 0 and None is the last value at 3, so an unset ToolTipShowMode is AllElements.
  /// </summary>
  [ComVisible(true)]
  public enum ToolTipShowMode
  {
    AllElements = 0,
    Tiles = 1,
    NavBarItems = 2,
    None = 3,
  }
}
