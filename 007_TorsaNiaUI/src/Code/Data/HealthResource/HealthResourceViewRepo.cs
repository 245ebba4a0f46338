namespace TorsaNia.UI.Code.Data.HealthResource;

public class HealthResourceViewRepo : RepoBase, IHealthResourceViewRepo
{
    private readonly RepoUtil repoUtil;

    public HealthResourceViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "healthresourceview";
    }

    public Task<RepoServiceResult<List<HealthResourceViewModel>>> Get(string nameOrDescription)
    {
        // The text is escaped before it goes into the path, so a slash or question mark in it
        // stays part of the name.
        string url = ServiceEndpoint + "/" + Uri.EscapeDataString(nameOrDescription ?? string.Empty);

        return repoUtil.Get<List<HealthResourceViewModel>>(url);
    }

    public Task<RepoServiceResult<List<HealthResourceViewModel>>> Get(bool? active = null)
    {
        // A null active formats as an empty segment, so the url ends in a bare slash; true and
        // false format as "True" and "False".
        string url = $"{ServiceEndpoint}/{active}";

        return repoUtil.Get<List<HealthResourceViewModel>>(url);
    }
}
