/*
 * Declares calls about the signed-in user: a lookup item or the full user model, and the user with
 * proxies for a task type. It also confirms identity with a credential, checks PIN registration
 * and global restricted access, and updates the PIN.
 */
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Data.User;

public interface ICurrentUserRepo
{
    Task<RepoServiceResult<LookupItemModel>> Get();
    Task<RepoServiceResult<LookupItemModel[]>> GetMeAndMyProxies(TaskType taskType);
    Task<RepoServiceResult<DravivelUserModel>> GetFullModel();
    /// <summary>
    /// The credential is sent as a plain string, and the boolean answer comes back wrapped in a
    /// single-value response.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<bool>>> ConfirmIdentity(string credential);
    Task<RepoServiceResult<SingleValueResponse<bool>>> IsPinRegistered();
    Task<RepoServiceResult<SingleValueResponse<bool>>> GlobalRestrictedAccess();
    Task<RepoServiceResult<NoValueResponse>> UpdatePin(UpdatePinModel model);
}
