/*
 * Reads report views from the ReportView endpoint, either all of them or only those for the given
 * publish contexts.
 */
namespace TorsaNia.UI.Code.Data.Report;


public class ReportViewRepo : RepoBase, IReportViewRepo
{
    private readonly RepoUtil RepoUtil;

    public ReportViewRepo(RepoUtil repoUtil)
	{
		this.RepoUtil = repoUtil;
		ServiceEndpoint = "ReportView";
	}

	public Task<RepoServiceResult<List<ReportViewModel>>> Get()
	{
		return RepoUtil.Get<List<ReportViewModel>>(this.ServiceEndpoint);
	}

	public Task<RepoServiceResult<List<ReportViewModel>>> Get(List<ReportPublishContext> contexts)
	{
		// Each context adds its numeric value as a repeated key, so contexts 1 and 3 give
		// ReportView/ForContexts?contexts=1&contexts=3.
		var contextStrings = contexts.Select(c => $"contexts={(int)c}");
		var endpointWithQuery = ServiceEndpoint + "/ForContexts?" + string.Join("&", contextStrings);
		return RepoUtil.Get<List<ReportViewModel>>(endpointWithQuery);
	}
}
