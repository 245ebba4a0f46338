/*
 * Reads audit history under "Audit". Both calls place the entity name and id in the path and end
 * with "data" or "app"; for example, ("Patient", 5) gives "Audit/Patient/5/data". The name is
 * inserted as written.
 */
namespace TorsaNia.UI.Code.Data.Audit;
public class AuditRepo : RepoBase, IAuditRepo
{
    private readonly RepoUtil repoUtil;
    public AuditRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "Audit";
    }

    public Task<RepoServiceResult<List<DataAuditModel>>> GetDataAudits(string entityName, int id)
    {
        return repoUtil.Get<List<DataAuditModel>>($"{ServiceEndpoint}/{entityName}/{id}/data");
    }

    public Task<RepoServiceResult<List<AppAuditModel>>> GetAppAudits(string entityName, int id)
    {
        return repoUtil.Get<List<AppAuditModel>>($"{ServiceEndpoint}/{entityName}/{id}/app");
    }
}
