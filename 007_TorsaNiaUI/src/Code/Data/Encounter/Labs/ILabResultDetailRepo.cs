/*
 * Paged repository contract for lab result detail rows, filtered by their search-args model.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public interface ILabResultDetailRepo : IPagedEntityRepoBase<LabResultDetailModel, LabResultDetailModelSearchArgsModel>
{
}
