/*
 * Lists result statuses filtered by one ResultStatusType value.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public interface IResultStatusRepo
{
    Task<RepoServiceResult<List<ResultStatusModel>>> ListByResStatusType(ResultStatusType type);
}
