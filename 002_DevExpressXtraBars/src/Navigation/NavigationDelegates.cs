/*
 * Declares COM-visible event delegate types for the navigation namespace, each returning void and
 * taking an object sender plus one event-arguments object. Only signatures are declared here. A
 * method attached to one of these events must match its parameter types, and the delegate type
 * fixes what a raiser passes as the second argument.
 */
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Navigation
{
  /// <summary>
  /// ComVisible(true) is repeated on every delegate because the attribute applies only to the
  /// declaration it precedes, so a new delegate without it would not be exported to COM type
  /// libraries like its neighbours.
  /// </summary>
  [ComVisible(true)]
  public delegate void AccordionControlContextButtonCustomizeEventHandler(object sender, AccordionControlContextButtonCustomizeEventArgs e);

  [ComVisible(true)]
  public delegate void AccordionControlContextButtonToolTipEventHandler(object sender, AccordionControlContextButtonToolTipEventArgs e);

  [ComVisible(true)]
  public delegate void AccordionControlPaintEventHandler(object sender, AccordionControlPaintEventArgs e);

  [ComVisible(true)]
  public delegate void AccordionElementDragOverEventHandler(object sender, AccordionElementDragOverEventArgs e);

  [ComVisible(true)]
  public delegate void ActiveGroupChangedEventHandler(object sender, ActiveGroupChangedEventArgs e);

  [ComVisible(true)]
  public delegate void ControlReleasingEventHandler(object sender, ControlReleasingEventArgs e);

  [ComVisible(true)]
  public delegate void CustomDrawElementEventHandler(object sender, CustomDrawElementEventArgs e);

  [ComVisible(true)]
  public delegate void CustomElementTextEventHandler(object sender, CustomElementTextEventArgs e);

  [ComVisible(true)]
  public delegate void DeferredControlLoadEventHandler(object sender, DeferredControlLoadEventArgs e);

  [ComVisible(true)]
  public delegate void ElementClickEventHandler(object sender, ElementClickEventArgs e);

  [ComVisible(true)]
  public delegate void EndAccordionElementDraggingEventHandler(object sender, EndAccordionElementDraggingEventArgs e);

  /// <summary>
  /// The Changing and Changed pairs here (expand state, selected page, state) are separate delegate
  /// types with separate argument classes. A method typed for one argument class therefore cannot
  /// be attached to both events of a pair.
  /// </summary>
  [ComVisible(true)]
  public delegate void ExpandStateChangedEventHandler(object sender, ExpandStateChangedEventArgs e);

  [ComVisible(true)]
  public delegate void ExpandStateChangingEventHandler(object sender, ExpandStateChangingEventArgs e);

  [ComVisible(true)]
  public delegate void FilterContentEventHandler(object sender, FilterContentEventArgs e);

  [ComVisible(true)]
  public delegate void GetContentContainerEventHandler(object sender, GetContentContainerEventArgs e);

  [ComVisible(true)]
  public delegate void HasContentContainerEventHandler(object sender, HasContentContainerEventArgs e);

  [ComVisible(true)]
  public delegate void ItemContentContainerHiddenEventHandler(object sender, ItemContentContainerHiddenEventArgs e);

  /// <summary>
  /// The argument type is NavElementEventArgs, whose name does not follow the delegate's name. Look
  /// up what a handler receives by the argument type rather than by the delegate name.
  /// </summary>
  [ComVisible(true)]
  public delegate void NavElementClickEventHandler(object sender, NavElementEventArgs e);

  /// <summary>
  /// A subscriber's second parameter must be SelectedItemChangingEventArgs, not a type named after
  /// this delegate, because that is the argument class the signature declares.
  /// </summary>
  [ComVisible(true)]
  public delegate void NavigationBarItemCancelEventHandler(object sender, SelectedItemChangingEventArgs e);

  [ComVisible(true)]
  public delegate void NavigationBarItemClickEventHandler(object sender, NavigationBarItemEventArgs e);

  [ComVisible(true)]
  public delegate void NavigationBarNavigationClientItemEventHandler(object sender, NavigationBarNavigationClientItemEventArgs e);

  [ComVisible(true)]
  public delegate void NavigationBarNavigationClientSynchronizeItemEventHandler(object sender, NavigationBarNavigationClientSynchronizeItemEventArgs e);

  [ComVisible(true)]
  public delegate void NavigationBarPopupMenuShowingEventHandler(object sender, NavigationBarPopupMenuShowingEventArgs e);

  [ComVisible(true)]
  public delegate void NavigationPageEventHandler(object sender, NavigationPageEventArgs e);

  [ComVisible(true)]
  public delegate void OverlayResizeEventHandler(object sender, OverlayResizeEventArgs e);

  [ComVisible(true)]
  public delegate void QueryControlEventHandler(object sender, QueryControlEventArgs e);

  [ComVisible(true)]
  public delegate void QueryPeekFormContentEventHandler(object sender, QueryPeekFormContentEventArgs e);

  [ComVisible(true)]
  public delegate void SelectedElementChangedEventHandler(object sender, SelectedElementChangedEventArgs e);

  [ComVisible(true)]
  public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

  [ComVisible(true)]
  public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);

  [ComVisible(true)]
  public delegate void StartAccordionElementDraggingEventHandler(object sender, StartAccordionElementDraggingEventArgs e);

  [ComVisible(true)]
  public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs e);

  [ComVisible(true)]
  public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs e);

  [ComVisible(true)]
  public delegate void TileBarDropDownEventHandler(object sender, TileBarDropDownEventArgs e);

  [ComVisible(true)]
  public delegate void TileBarDropDownShowingEventHandler(object sender, TileBarDropDownShowingEventArgs e);

  /// <summary>
  /// This delegate and the next take DropDownEventArgs and TileNavElementEventArgs, argument names
  /// that do not carry the TileNavPane prefix of the delegates themselves.
  /// </summary>
  [ComVisible(true)]
  public delegate void TileNavPaneDropDownEventHandler(object sender, DropDownEventArgs e);

  [ComVisible(true)]
  public delegate void TileNavPaneElementEventHandler(object sender, TileNavElementEventArgs e);

  [ComVisible(true)]
  public delegate void TileNavPaneSelectedElementEventHandler(object sender, TileNavPaneSelectedElementEventArgs e);

  /// <summary>
  /// The second parameter is named ea rather than e, so C# code invoking this delegate with named
  /// arguments must write ea:. Subscribing methods may still name their own parameter freely.
  /// </summary>
  [ComVisible(true)]
  public delegate void TransitionCreatedEventHandler(object sender, TransitionCreatedEventArgs ea);
}
