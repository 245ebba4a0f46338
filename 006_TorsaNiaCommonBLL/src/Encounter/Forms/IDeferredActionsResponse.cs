/*
 * Lets a response expose code actions deferred for later processing.
 */
using SelveMex.Common.BLL.Encounter.CodeAction;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
    public interface IDeferredActionsResponse
    {
        List<ICodeAction> DeferredActions { get; }
    }
}
