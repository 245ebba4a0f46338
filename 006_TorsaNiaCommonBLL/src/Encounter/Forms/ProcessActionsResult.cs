/*
 * Holds the outcome of processing code actions: the ids of chart note parts to refresh,
 * notifications, and deferred actions, with every list starting empty.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Encounter.CodeAction;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
  public class ProcessActionsResult
  {
    public List<string> PartsToUpdate { get; set; } = new List<string>();
    public List<string> Notifications { get; set; } = new List<string>();
    public List<ICodeAction> DeferredActions { get; set; } = new List<ICodeAction>();
  }
}
