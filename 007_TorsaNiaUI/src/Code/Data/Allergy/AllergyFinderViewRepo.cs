/*
 * Looks up allergy finder rows by passing the search args model to RepoUtil's GET against
 * allergyfinderview, returning the list inside a service result.
 */
namespace TorsaNia.UI.Code.Data.Allergy;

public class AllergyFinderViewRepo : RepoBase, IAllergyFinderViewRepo
{
    private readonly RepoUtil repoUtil;

    public AllergyFinderViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "allergyfinderview";
    }

    public async Task<RepoServiceResult<List<AllergyFinderViewModel>>> Get(AllergyFinderViewSearchArgsModel argsModel)
    {
        return await repoUtil.Get<List<AllergyFinderViewModel>, AllergyFinderViewSearchArgsModel>(ServiceEndpoint, argsModel);
    }
}
