/*
 * Adds AddNew, which takes one titers model and returns a list of titers.
 */
namespace TorsaNia.UI.Code.Data.Immunization;

public interface IImmTiterRepo : IEntityRepoBase<ImmTiterModel>
{
    Task<RepoServiceResult<List<ImmTiterModel>>> AddNew(AddImmTitersModel model);
}
