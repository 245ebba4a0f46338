/*
 * Fetches form trees from the form endpoint: either the user's forms, or all forms with a flag
 * that includes inactive ones.
 */
namespace TorsaNia.UI.Code.Data.Forms;

public class FormRepo : RepoBase, IFormRepo
{
    private readonly RepoUtil repoUtil;

    public FormRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "form";
    }

    public Task<RepoServiceResult<List<FrmItemModel>>> UserForms()
    {
        return repoUtil.Get<List<FrmItemModel>>(ServiceEndpoint + "/userforms");
    }

    public Task<RepoServiceResult<List<FrmItemModel>>> AllForms(bool includeInactive = false)
    {
        // The flag lands in the path as True or False, for example form/allforms/False.
        return repoUtil.Get<List<FrmItemModel>>($"{ServiceEndpoint}/allforms/{includeInactive}");
    }
}
