
/*
 * Application audit entry returned by AuditRepo.GetAppAudits; it has only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Audit;

public class AppAuditModel : AppAuditModelBase
{
    public AppAuditModel()
    {
    }
}
