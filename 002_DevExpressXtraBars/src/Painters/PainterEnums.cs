/*
 * Declares two COM-visible painter enumerations, whose zero defaults are BarLinkEmptyBorder.Down
 * and DropMarkLocation.None.
 */
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.Painters
{
  [ComVisible(true)]
  public enum BarLinkEmptyBorder
  {
    Down = 0,
    Up = 1,
    Left = 2,
    Right = 3,
    None = 4,
    All = 5,
  }

  [ComVisible(true)]
  public enum DropMarkLocation
  {
    None = 0,
    Left = 1,
    Right = 2,
    Top = 3,
    Bottom = 4,
  }
}
