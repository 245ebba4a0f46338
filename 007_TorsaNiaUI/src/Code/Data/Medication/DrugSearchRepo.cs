/*
 * Sends the drug search arguments model to the "drugsearch" endpoint through RepoUtil.Get and
 * returns the result list wrapped in a RepoServiceResult. This Get overload takes the endpoint
 * first and the arguments model second.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Medication;

public class DrugSearchRepo : RepoBase, IDrugSearchRepo
{
    private readonly RepoUtil repoUtil;
    public DrugSearchRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "drugsearch";
    }

    public Task<RepoServiceResult<List<DrugSearchResultModel>>> Get(DrugSearchArgsModel argsModel) => 
        repoUtil.Get<List<DrugSearchResultModel>, DrugSearchArgsModel>(ServiceEndpoint, argsModel);
}
