
/*
 * Fetches every lab result detail view row for a patient from the "LabResultDetailView" route.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultDetailViewRepo : RepoBase, ILabResultDetailViewRepo
{
    private readonly RepoUtil repoUtil;

    public LabResultDetailViewRepo(RepoUtil repoUtil)
    {
        ServiceEndpoint = "LabResultDetailView";
        this.repoUtil = repoUtil;
    }

    public Task<RepoServiceResult<List<LabResultDetailViewModel>>> Get(int patientId)
    {
        // For patient 17 this is "LabResultDetailView/17".
        var serviceEndpoint = $"{ServiceEndpoint}/{patientId}";
        return repoUtil.Get<List<LabResultDetailViewModel>>(serviceEndpoint);
    }
}
