/*
 * Extends the paged clinical code base with a folder search that takes
 * ClinicalCodeFolderSearchArgsModel.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

using Encounter;

public interface IClinicalCodeRepo : IPagedEntityRepoBase<ClinicalCodeModel, ClinicalCodeSearchArgsModel>
{
    Task<RepoServiceResult<List<ClinicalCodeFolderModel>>> GetCodeFolders(ClinicalCodeFolderSearchArgsModel searchArgs);
}
