
/*
 * Paged repository for outside providers. All behavior comes from PagedEntityRepoBase, and this
 * class sets only the "outsideprovider" endpoint.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class OutsideProviderRepo : PagedEntityRepoBase<
    OutsideProviderModel,
    OutsideProviderSearchArgsModel>, IOutsideProviderRepo
{
    public OutsideProviderRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "outsideprovider";
    }
}
