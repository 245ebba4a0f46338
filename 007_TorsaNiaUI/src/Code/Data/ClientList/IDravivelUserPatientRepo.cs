/*
 * Paged repository contract for user-patient records, filtered by their own search-args model.
 */
namespace TorsaNia.UI.Code.Data.ClientList;

public interface IDravivelUserPatientRepo : IPagedEntityRepoBase<DravivelUserPatientModel, DravivelUserPatientSearchArgsModel>
{
}
