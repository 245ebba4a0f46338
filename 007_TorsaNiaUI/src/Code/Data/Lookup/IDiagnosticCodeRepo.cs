/*
 * Extends the paged diagnostic code base with a folder search and a lookup by code string. The
 * lookup returns a list, not a single model.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

using Encounter;

public interface IDiagnosticCodeRepo : IPagedEntityRepoBase<DiagnosticCodeModel, DiagnosticCodeSearchArgsModel>
{
    Task<RepoServiceResult<List<DiagCodeFolderModel>>> GetCodeFolders(DiagCodeFolderSearchArgsModel searchArgs);
    Task<RepoServiceResult<List<DiagnosticCodeModel>>> GetByCode(string code);
}
