/*
 * Lists lock view rows and deletes one lock by id.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Lock;

public interface ILockViewRepo
{
    Task<RepoServiceResult<List<LockViewModel>>> Get();
    Task<RepoServiceResult<NoValueResponse>> Delete(int id);
}
