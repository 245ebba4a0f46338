/*
 * Paged repository contract for outside providers, filtered by their search-args model.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public interface IOutsideProviderRepo : IPagedEntityRepoBase<OutsideProviderModel, OutsideProviderSearchArgsModel>
{
}
