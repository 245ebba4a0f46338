
/*
 * Points the shared paged entity repo base at the "LabResultDetail" route.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultDetailRepo : PagedEntityRepoBase<LabResultDetailModel, LabResultDetailModelSearchArgsModel>, ILabResultDetailRepo
{
    public LabResultDetailRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "LabResultDetail";
    }
}
