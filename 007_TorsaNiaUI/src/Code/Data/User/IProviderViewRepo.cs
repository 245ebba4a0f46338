/*
 * Declares provider view reads: one provider by id, a list optionally filtered by active state,
 * and per-provider registrations. There is also a parameterless Get.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.User;

public interface IProviderViewRepo
{
    /// <summary>
    /// Unlike the other calls, this overload returns the model directly, without the
    /// RepoServiceResult wrapper.
    /// </summary>
    Task<ProviderViewModel> Get();
    Task<RepoServiceResult<ProviderViewModel>> Get(int providerId);
    /// <summary>
    /// When active is left null, no active value is passed to filter on.
    /// </summary>
    Task<RepoServiceResult<List<ProviderViewModel>>> Get(bool? active = null);
    /// <summary>
    /// Lists the provider's Dradara registrations.
    /// </summary>
    Task<RepoServiceResult<List<DradaRaRegistrationViewModel>>> GetSpis(int providerId);
}
