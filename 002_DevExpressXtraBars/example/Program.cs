/*
 * Exercises the library's public types from outside and prints one console line for each: enum
 * sizes and defaults, a flag test, a direct delegate call and an interface implementation.
 */
using System;
using System.Drawing;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Example
{
  // Uses the library's public types as a caller would: its enums, flags, handlers and interfaces.
  class Program
  {
    class OverlayZone : ISupportOverlayResize
    {
      public bool CanResize(Point p)
      {
        // Only X is tested: 4 lies in the range and gives true, 40 gives false, whatever Y is.
        return p.X >= 0 && p.X < 8;
      }
    }

    static void Main()
    {
      var strings = (BarString[])Enum.GetValues(typeof(BarString));
      Console.WriteLine("BarString: {0} strings, {1} to {2}", strings.Length, (int)strings[0], (int)strings[strings.Length - 1]);

      BackstageViewShowRibbonItems items = BackstageViewShowRibbonItems.FormButtons | BackstageViewShowRibbonItems.Title;
      Console.WriteLine("{0}: all = {1}", items, items.HasFlag(BackstageViewShowRibbonItems.All));
      // The default of an enum is the value 0, printed by name if a member has that value.
      Console.WriteLine("Uninitialized AnimationType: {0}, ScrollBarMode: {1}", default(AnimationType), default(ScrollBarMode));

      ElementClickEventHandler click = (sender, e) => Console.WriteLine("Clicked: {0}", sender);
      click("Home", new ElementClickEventArgs());

      ISupportOverlayResize zone = new OverlayZone();
      Console.WriteLine("Resize at 4,10: {0}; at 40,10: {1}", zone.CanResize(new Point(4, 10)), zone.CanResize(new Point(40, 10)));
    }
  }
}
