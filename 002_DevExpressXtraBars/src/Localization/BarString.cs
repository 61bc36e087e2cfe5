/*
 * Declares a COM-visible enumeration of 95 named constants with explicit values 0 through 94 and
 * no gaps, with None at 0. Because every value is written out, the integer behind each member is
 * fixed by this file rather than by member order, and callers can switch on or compare members by
 * those integers.
 */
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Localization
{
  /// <summary>
  /// ComVisible(true) exports the enumeration to COM type libraries, so its numbers become part of
  /// that surface. Renumbering or removing a member changes what COM callers and any code holding
  /// raw integers read, while a new member can take 95 without disturbing the rest.
  /// </summary>
  [ComVisible(true)]
  public enum BarString
  {
    /// <summary>
    /// None is 0, so it is the value of default(BarString), of an unassigned field of this type and
    /// of a cast from the integer 0.
    /// </summary>
    None = 0,
    PopupMenuEditor = 1,
    AddOrRemove = 2,
    Visible = 3,
    ResetBar = 4,
    ResetBarCaption = 5,
    ResetButton = 6,
    CustomizeButton = 7,
    CancelButton = 8,
    ToolBarMenu = 9,
    ToolbarNameCaption = 10,
    NewToolbarCaption = 11,
    NewToolbarCustomNameFormat = 12,
    RenameToolbarCaption = 13,
    CustomizeWindowCaption = 14,
    MenuAnimationSystem = 15,
    MenuAnimationNone = 16,
    MenuAnimationSlide = 17,
    MenuAnimationFade = 18,
    MenuAnimationUnfold = 19,
    MenuAnimationRandom = 20,
    RibbonToolbarAbove = 21,
    RibbonToolbarBelow = 22,
    RibbonToolbarAdd = 23,
    RibbonToolbarMinimizeRibbon = 24,
    RibbonToolbarRemove = 25,
    RibbonGalleryFilter = 26,
    RibbonGalleryFilterNone = 27,
    BarUnassignedItems = 28,
    BarAllItems = 29,
    RibbonUnassignedPages = 30,
    RibbonAllPages = 31,
    NewToolbarName = 32,
    NewMenuName = 33,
    NewStatusBarName = 34,
    CloseButton = 35,
    MinimizeButton = 36,
    MaximizeButton = 37,
    RestoreButton = 38,
    HelpButton = 39,
    FullScreenButton = 40,
    SkinsMain = 41,
    SkinsOffice = 42,
    SkinsTheme = 43,
    SkinsBonus = 44,
    SkinsCustom = 45,
    SkinCaptions = 46,
    SkinPaletteGalleryDisabledItemCaption = 47,
    SkinPaletteGalleryDisabledItemDescription = 48,
    ShowScreenTipsOnToolbarsName = 49,
    ShowShortcutKeysOnScreenTipsName = 50,
    ExpandRibbonSuperTipHeader = 51,
    CollapseRibbonSuperTipHeader = 52,
    ExpandRibbonSuperTipText = 53,
    CollapseRibbonSuperTipText = 54,
    SwitchRibbonsSuperTipHeader = 55,
    SwitchRibbonsSuperTipText = 56,
    MoreCommands = 57,
    CustomizeRibbon = 58,
    CustomizeQuickAccessToolbar = 59,
    CustomizeToolbarText = 60,
    CustomizeToolbarSuperTipText = 61,
    RibbonCustomizationOptionAllTabs = 62,
    RibbonCustomizationOptionAllCommands = 63,
    RibbonCustomizationStandardCustomItemSuffix = 64,
    RibbonCustomizationResetSelectedTabSettingsCommand = 65,
    RibbonCustomizationResetSettingsCommand = 66,
    RibbonCustomizationImportSettingsCommand = 67,
    RibbonCustomizationExportSettingsCommand = 68,
    RibbonCustomizationNewTabDefaultAlias = 69,
    RibbonCustomizationNewGroupDefaultAlias = 70,
    RibbonCustomizationNewCategoryDefaultAlias = 71,
    RibbonCustomizationNewCategoryCommand = 72,
    RibbonCustomizationNewPageCommand = 73,
    RibbonCustomizationNewGroupCommand = 74,
    RibbonCustomizationRenameText = 75,
    RibbonCustomizationRemoveText = 76,
    RibbonCustomizationAddText = 77,
    RibbonCustomizationDownText = 78,
    RibbonCustomizationUpText = 79,
    RibbonCaptionTextNone = 80,
    RibbonTouchMouseModeCommandText = 81,
    RibbonTouchMouseModeGalleryGroupText = 82,
    RibbonTouchMouseModeTouchItemText = 83,
    RibbonTouchMouseModeMouseItemText = 84,
    RibbonTouchMouseModeTouchItemDescription = 85,
    RibbonTouchMouseModeMouseItemDescription = 86,
    ColorAuto = 87,
    AccordionControlSearchBoxPromptText = 88,
    RibbonFullScreenItemCaption = 89,
    RibbonFullScreenItemDescription = 90,
    RibbonMinimizedItemCaption = 91,
    RibbonMinimizedItemDescription = 92,
    RibbonExpandedItemCaption = 93,
    /// <summary>
    /// At 94 this is the largest value, so Enum.IsDefined accepts exactly 0 through 94 for this
    /// type, and a member appended after it widens that range by one.
    /// </summary>
    RibbonExpandedItemDescription = 94,
  }
}
