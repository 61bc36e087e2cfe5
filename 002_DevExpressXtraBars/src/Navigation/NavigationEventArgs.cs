/*
 * Declares the navigation event-argument types, each an empty COM-visible subclass of EventArgs,
 * so a handler gets only the sender and learns what happened from the argument's type. Each is
 * built through its implicit parameterless constructor and has no member to set or read.
 */
using System;
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Navigation
{
  // The arguments of the handlers in NavigationDelegates.cs. They carry no data of their own yet.

  [ComVisible(true)]
  public class AccordionControlContextButtonCustomizeEventArgs : EventArgs { }

  /// <summary>
  /// The ToolTip and Customize arguments for context buttons are likewise distinct types.
  /// </summary>
  [ComVisible(true)]
  public class AccordionControlContextButtonToolTipEventArgs : EventArgs { }

  /// <summary>
  /// None is sealed, so a caller may derive from any of them to carry data.
  /// </summary>
  [ComVisible(true)]
  public class AccordionControlPaintEventArgs : EventArgs { }

  [ComVisible(true)]
  public class AccordionElementDragOverEventArgs : EventArgs { }

  [ComVisible(true)]
  public class ActiveGroupChangedEventArgs : EventArgs { }

  [ComVisible(true)]
  public class ControlReleasingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class CustomDrawElementEventArgs : EventArgs { }

  [ComVisible(true)]
  public class CustomElementTextEventArgs : EventArgs { }

  [ComVisible(true)]
  public class DeferredControlLoadEventArgs : EventArgs { }

  [ComVisible(true)]
  public class DropDownEventArgs : EventArgs { }

  /// <summary>
  /// The example builds this one with new and hands it straight to an ElementClickEventHandler.
  /// </summary>
  [ComVisible(true)]
  public class ElementClickEventArgs : EventArgs { }

  [ComVisible(true)]
  public class EndAccordionElementDraggingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class ExpandStateChangedEventArgs : EventArgs { }

  /// <summary>
  /// The Changing and Changed argument types are unrelated classes, so one can't be passed where
  /// the other is required.
  /// </summary>
  [ComVisible(true)]
  public class ExpandStateChangingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class FilterContentEventArgs : EventArgs { }

  [ComVisible(true)]
  public class GetContentContainerEventArgs : EventArgs { }

  [ComVisible(true)]
  public class HasContentContainerEventArgs : EventArgs { }

  [ComVisible(true)]
  public class ItemContentContainerHiddenEventArgs : EventArgs { }

  [ComVisible(true)]
  public class NavElementEventArgs : EventArgs { }

  [ComVisible(true)]
  public class NavigationBarItemEventArgs : EventArgs { }

  [ComVisible(true)]
  public class NavigationBarNavigationClientItemEventArgs : EventArgs { }

  [ComVisible(true)]
  public class NavigationBarNavigationClientSynchronizeItemEventArgs : EventArgs { }

  [ComVisible(true)]
  public class NavigationBarPopupMenuShowingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class NavigationPageEventArgs : EventArgs { }

  [ComVisible(true)]
  public class OverlayResizeEventArgs : EventArgs { }

  [ComVisible(true)]
  public class QueryControlEventArgs : EventArgs { }

  [ComVisible(true)]
  public class QueryPeekFormContentEventArgs : EventArgs { }

  [ComVisible(true)]
  public class SelectedElementChangedEventArgs : EventArgs { }

  [ComVisible(true)]
  public class SelectedItemChangingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class SelectedPageChangedEventArgs : EventArgs { }

  /// <summary>
  /// Same split as the expand-state pair: the SelectedPageChanging and SelectedPageChanged
  /// arguments are separate types.
  /// </summary>
  [ComVisible(true)]
  public class SelectedPageChangingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class StartAccordionElementDraggingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class StateChangedEventArgs : EventArgs { }

  /// <summary>
  /// StateChanging likewise stands apart from StateChanged.
  /// </summary>
  [ComVisible(true)]
  public class StateChangingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class TileBarDropDownEventArgs : EventArgs { }

  [ComVisible(true)]
  public class TileBarDropDownShowingEventArgs : EventArgs { }

  [ComVisible(true)]
  public class TileNavElementEventArgs : EventArgs { }

  [ComVisible(true)]
  public class TileNavPaneSelectedElementEventArgs : EventArgs { }

  /// <summary>
  /// EventArgs.Empty has the base type, so it can't stand in for this or any other class here; a
  /// new instance is needed, and two instances differ only by reference.
  /// </summary>
  [ComVisible(true)]
  public class TransitionCreatedEventArgs : EventArgs { }
}
