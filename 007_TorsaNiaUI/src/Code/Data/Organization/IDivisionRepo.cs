/*
 * Extends the paged division repository with the list of divisions for one provider id.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Organization;

public interface IDivisionRepo : IPagedEntityRepoBase<DivisionModel, DivisionSearchArgsModel>
{
    Task<RepoServiceResult<List<DivisionModel>>> ForProvider(int providerId);
}
