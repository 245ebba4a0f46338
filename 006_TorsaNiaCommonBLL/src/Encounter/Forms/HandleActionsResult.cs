/*
 * Carries what HandleActions produced back to the form service: whether chart parts were updated,
 * the messages to show, and the actions left for later.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Encounter.CodeAction;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
  public class HandleActionsResult
  {
    public bool CodesAdded { get; set; }
    public List<string> Notifications { get; set; } = new List<string>();
    public List<ICodeAction> DeferredActions { get; set; } = new List<ICodeAction>();
  }
}
