/*
 * Declares four COM-visible hook outcomes, and default(BarManagerHookResult) is NotProcessed,
 * value 0.
 */
using System.Runtime.InteropServices;

namespace DevExpress.XtraBars.MessageFilter
{
  [ComVisible(true)]
  public enum BarManagerHookResult
  {
    NotProcessed = 0,
    Processed = 1,
    ProcessedExit = 2,
    NotProcessedExit = 3,
  }
}
