/*
 * Opens the entity audit dialog for one entity. For friendlyName "Client", the title is "Client
 * Audits".
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Audit;

namespace TorsaNia.UI.Code.Audit;

public class AuditSvc: IAuditSvc
{
    private readonly IDialogSvc dmgr;

    public AuditSvc(IDialogSvc dlgSvc)
    {
        dmgr = dlgSvc;
    }

    public async Task ShowEntityAudits(string entityName, int id, string friendlyName)
    {
        // These keys must match the parameter names on EntityAuditDlg.
        var p = new Dictionary<string, object>
        {
            { "EntityName", entityName },
            { "EntityId", id }
        };

        await dmgr.ShowDlg<EntityAuditDlg>($"{friendlyName} Audits", p,
            ModalDlgSizes.Medium);
    }
}
