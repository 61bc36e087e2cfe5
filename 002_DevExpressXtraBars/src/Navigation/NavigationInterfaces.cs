/*
 * Declares COM-visible interfaces that connect navigation frames and panes with their pages, page
 * property objects, filter content and tile bar drop-downs. Frames hold pages in a
 * NavigationPageBaseCollection and expose the selected one. Pages are tied to a pane through
 * SetOwner. Panes extend frames with state, layout and overlay-resize members. Page properties
 * come in pairs: one interface with plain bool settings, and a "default" one with three-state
 * DefaultBoolean settings plus read-only bool or Actual counterparts.
 */
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Navigation
{
  /// <summary>
  /// AllowBorderColorBlending is a DefaultBoolean here, while the counterpart below uses bool. The
  /// ActualShowMode, CanBorderColorBlending and ActualAppearanceCaption getters are read-only and
  /// hidden from the property grid by Browsable(false).
  /// </summary>
  [ComVisible(true)]
  public interface IBaseNavigationPageDefaultProperties : DevExpress.Utils.Base.IBaseDefaultProperties, DevExpress.Utils.Base.IBaseProperties, DevExpress.Utils.Base.IBaseObject, System.IDisposable, DevExpress.Utils.Base.IPropertiesProvider, DevExpress.Utils.Base.ISupportBatchUpdate
  {
    ItemShowMode ShowMode { get; set; }
    DevExpress.Utils.AppearanceObject AppearanceCaption { get; }
    DevExpress.Utils.DefaultBoolean AllowBorderColorBlending { get; set; }
    [System.ComponentModel.Browsable(false)]
    ItemShowMode ActualShowMode { get; }
    [System.ComponentModel.Browsable(false)]
    bool CanBorderColorBlending { get; }
    [System.ComponentModel.Browsable(false)]
    DevExpress.Utils.AppearanceObject ActualAppearanceCaption { get; }
  }

  /// <summary>
  /// Carries the same ShowMode and AppearanceCaption members as the default variant, but
  /// AllowBorderColorBlending is a plain bool and no read-only counterparts are declared.
  /// </summary>
  [ComVisible(true)]
  public interface IBaseNavigationPageProperties : DevExpress.Utils.Base.IBaseProperties, DevExpress.Utils.Base.IBaseObject, System.IDisposable, DevExpress.Utils.Base.IPropertiesProvider, DevExpress.Utils.Base.ISupportBatchUpdate
  {
    ItemShowMode ShowMode { get; set; }
    DevExpress.Utils.AppearanceObject AppearanceCaption { get; }
    bool AllowBorderColorBlending { get; set; }
  }

  [ComVisible(true)]
  public interface IElementCollectionContainer
  {
    void OnElementCollectionChanged();
  }

  /// <summary>
  /// FilterValueChanged is a plain EventHandler whose EventArgs carries no data, so handlers read
  /// the new value from FilterValue. FilterValue is a read-only object that callers must cast.
  /// </summary>
  [ComVisible(true)]
  public interface IFilterContent
  {
    System.Drawing.Rectangle Bounds { get; }
    bool Visible { get; set; }
    event System.EventHandler FilterValueChanged;
    object FilterValue { get; }
    System.Drawing.Point Location { get; set; }
    DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; }
    System.Windows.Forms.Control Control { get; }
    int Width { get; set; }
    void UpdateLayout();
    void UpdateAppearance();
  }

  /// <summary>
  /// SelectedPage is typed INavigationPageBase, so a frame can select any page implementing the
  /// base interface, not only INavigationPage.
  /// </summary>
  [ComVisible(true)]
  public interface INavigationFrame : DevExpress.Utils.Base.ISupportBatchUpdate
  {
    INavigationPageBase SelectedPage { get; set; }
    DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; }
    NavigationPageBaseCollection Pages { get; }
    bool IsRightToLeftLayout();
    bool IsRightToLeft();
    bool AttachedToNavigator { get; }
    void UpdateMergedBarsAndRibbon();
  }

  /// <summary>
  /// Properties is redeclared with new and returns INavigationPageDefaultProperties, which derives
  /// from the base page's IBaseNavigationPageDefaultProperties. An implementer must supply both
  /// properties, and a call through an INavigationPageBase reference reaches the base one.
  /// Returning the same object from both keeps the two views in step.
  /// </summary>
  [ComVisible(true)]
  public interface INavigationPage : INavigationPageBase, DevExpress.Utils.Base.IBaseObject, System.IDisposable
  {
    DevExpress.XtraBars.Docking2010.ButtonsPanel ButtonsPanel { get; }
    DevExpress.XtraBars.Docking2010.ButtonCollection CustomHeaderButtons { get; }
    new INavigationPageDefaultProperties Properties { get; }
  }

  [ComVisible(true)]
  public interface INavigationPageBase : DevExpress.Utils.Base.IBaseObject, System.IDisposable
  {
    string Caption { get; }
    bool PageVisible { get; }
    bool Visible { get; set; }
    bool Enabled { get; set; }
    System.Windows.Forms.Control Parent { get; set; }
    System.Drawing.Rectangle Bounds { get; set; }
    /// <summary>
    /// SetOwner accepts an INavigationPane, so a plain INavigationFrame cannot be passed as a
    /// page's owner.
    /// </summary>
    void SetOwner(INavigationPane owner);
    System.Windows.Forms.Padding BackgroundPadding { get; }
    IBaseNavigationPageDefaultProperties Properties { get; }
    /// <summary>
    /// Image and ImageUri are hidden from the property grid and IntelliSense but remain part of the
    /// contract, so implementers must still provide them alongside ImageOptions.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    System.Drawing.Image Image { get; }
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    DevExpress.Utils.DxImageUri ImageUri { get; }
    NavigationPageImageOptions ImageOptions { get; }
    DevExpress.Utils.Drawing.ObjectPainter Painter { get; }
    NavigationPageViewInfo ViewInfo { get; }
    string PageText { get; }
    string ToolTip { get; }
    DevExpress.Utils.SuperToolTip SuperTip { get; }
  }

  /// <summary>
  /// Adds four DefaultBoolean switches and four matching read-only bool Can members, each Can
  /// member hidden by Browsable(false). The bool-only mirror is INavigationPageProperties below.
  /// </summary>
  [ComVisible(true)]
  public interface INavigationPageDefaultProperties : DevExpress.Utils.Base.IBaseDefaultProperties, DevExpress.Utils.Base.IBaseProperties, DevExpress.Utils.Base.IBaseObject, System.IDisposable, DevExpress.Utils.Base.IPropertiesProvider, DevExpress.Utils.Base.ISupportBatchUpdate, IBaseNavigationPageDefaultProperties
  {
    DevExpress.Utils.DefaultBoolean AllowHtmlDraw { get; set; }
    DevExpress.Utils.DefaultBoolean AllowCustomHeaderButtonsGlyphSkinning { get; set; }
    DevExpress.Utils.DefaultBoolean ShowExpandButton { get; set; }
    DevExpress.Utils.DefaultBoolean ShowCollapseButton { get; set; }
    [System.ComponentModel.Browsable(false)]
    bool CanHtmlDraw { get; }
    [System.ComponentModel.Browsable(false)]
    bool CanCustomHeaderButtonsGlyphSkinning { get; }
    [System.ComponentModel.Browsable(false)]
    bool CanShowExpandButton { get; }
    [System.ComponentModel.Browsable(false)]
    bool CanShowCollapseButton { get; }
  }

  [ComVisible(true)]
  public interface INavigationPageProperties : DevExpress.Utils.Base.IBaseProperties, DevExpress.Utils.Base.IBaseObject, System.IDisposable, DevExpress.Utils.Base.IPropertiesProvider, DevExpress.Utils.Base.ISupportBatchUpdate, IBaseNavigationPageProperties
  {
    bool AllowHtmlDraw { get; set; }
    bool AllowCustomHeaderButtonsGlyphSkinning { get; set; }
    bool ShowExpandButton { get; set; }
    bool ShowCollapseButton { get; set; }
  }

  /// <summary>
  /// Extends INavigationFrame with a settable NavigationPaneState, a RegularMinSize, a read-only
  /// Dock and settable overlay-resize settings. ISupportBatchUpdate is also inherited through
  /// INavigationFrame.
  /// </summary>
  [ComVisible(true)]
  public interface INavigationPane : INavigationFrame, DevExpress.Utils.Base.ISupportBatchUpdate
  {
    DevExpress.XtraEditors.ButtonPanel.IButtonsPanel ButtonsPanel { get; }
    NavigationPaneViewInfo ViewInfo { get; }
    NavigationPaneState State { get; set; }
    System.Drawing.Size RegularMinSize { get; }
    System.Windows.Forms.DockStyle Dock { get; }
    int ExternalSplitterWidth { get; set; }
    void InvalidateNC();
    void LayoutChanged();
    bool AllowOverlayResize { get; set; }
    int OverlayResizeZoneThickness { get; set; }
  }

  /// <summary>
  /// Derives from IDisposable, so a holder can release a listener with Dispose or a using block.
  /// ProcessWindowsPosChanging receives a raw IntPtr whose meaning the interface does not define.
  /// </summary>
  [ComVisible(true)]
  public interface INavigationPaneResizeListener : System.IDisposable
  {
    bool SizeMode { get; set; }
    void ProcessEnterSizeMove();
    void ProcessWindowsPosChanging(System.IntPtr intPtr);
    void ProcessExitSizeMove();
  }

  [ComVisible(true)]
  public interface ISupportOverlayResize
  {
    bool CanResize(System.Drawing.Point p);
  }

  /// <summary>
  /// This OnDropDownOptionsChanged takes no arguments, whereas the one in
  /// ITileNavPaneDropDownOptionsOwner takes an updateDropDown flag.
  /// </summary>
  [ComVisible(true)]
  public interface ITileBarDropDownOptionsOwner
  {
    void OnDropDownOptionsChanged();
  }

  [ComVisible(true)]
  public interface ITileBarOwner
  {
    void RaiseItemClick(DevExpress.XtraEditors.TileItem tileBarItem);
    TileNavElement GetElementByTile(DevExpress.XtraEditors.TileItem tileBarItem);
    bool ShowTileToolTips { get; }
  }

  [ComVisible(true)]
  public interface ITileBarWindowOwner
  {
    void OnDropDownClosed();
    TileBarWindow GetDropDown();
    bool CloseOnOuterClick { get; }
    DevExpress.Utils.FlyoutPanelOptions DropDownOptions { get; }
    System.Windows.Forms.Control GetDropDownContent();
    int DropDownHeight { get; }
    System.Drawing.Color DropDownBackColor { get; }
    bool IsTileNavPane { get; }
    System.Windows.Forms.Orientation Orientation { get; }
    void UpdateTileBar(TileBar tileBar);
    void OnDropDownShown();
    void OnDropDownHidden();
    void ResetDropDown();
  }

  /// <summary>
  /// Collection is a non-generic CollectionBase, whose IList members take and return object, so
  /// callers cast each element.
  /// </summary>
  [ComVisible(true)]
  public interface ITileElementCollectionOwner
  {
    System.Collections.CollectionBase Collection { get; }
  }

  /// <summary>
  /// OwnerCollection has a setter, so the owning TileNavButtonCollection is assigned from outside
  /// the button. Clone returns object, which callers cast back to the implementing type.
  /// </summary>
  [ComVisible(true)]
  public interface ITileNavButton
  {
    System.ComponentModel.IComponent Component { get; }
    bool Visible { get; set; }
    string Caption { get; set; }
    System.Drawing.Image Glyph { get; set; }
    NavElement Element { get; }
    TileBarWindow DropDown { get; }
    NavButtonAlignment Alignment { get; set; }
    NavButtonAlignment GlyphAlignment { get; set; }
    TileNavButtonCollection OwnerCollection { get; set; }
    void OnPropertiesChanged(bool updateDropDown);
    object Clone();
  }

  [ComVisible(true)]
  public interface ITileNavPaneDesigner
  {
    bool DebuggingState { get; }
  }

  [ComVisible(true)]
  public interface ITileNavPaneDropDownOptionsOwner
  {
    void OnDropDownOptionsChanged(bool updateDropDown);
  }
}
