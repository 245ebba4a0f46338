
/*
 * Data audit entry returned by AuditRepo.GetDataAudits, declaring only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Audit;

public class DataAuditModel : DataAuditModelBase
{
    public DataAuditModel()
    {
    }
}
