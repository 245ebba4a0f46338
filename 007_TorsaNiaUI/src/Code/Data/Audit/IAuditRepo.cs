/*
 * Declares two async audit reads, one for data and one for app, both keyed by entity name and id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Audit;

public interface IAuditRepo
{
	Task<RepoServiceResult<List<DataAuditModel>>> GetDataAudits(string entityName, int id);
	Task<RepoServiceResult<List<AppAuditModel>>> GetAppAudits(string entityName, int id);
}
