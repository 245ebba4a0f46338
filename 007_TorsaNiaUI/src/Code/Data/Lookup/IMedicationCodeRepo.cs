/*
 * Paged repository whose search type is the folder model itself, plus a Get that takes dedicated
 * search args.
 */
using TorsaNia.UI.Code.Data.Medication;

namespace TorsaNia.UI.Code.Data.Lookup;

public interface IMedicationCodeRepo : IPagedEntityRepoBase<MedicationViewCodeFolderModel, MedicationViewCodeFolderModel>
{
    Task<RepoServiceResult<List<MedicationViewCodeFolderModel>>> Get(MedicationViewCodeFolderSearchArgsModel searchArgs);
}
