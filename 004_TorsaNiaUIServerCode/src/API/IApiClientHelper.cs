/*
 * Contract for the login and JWT refresh calls, so callers need not depend on the HTTP
 * implementation.
 */
using TorsaNia.UI.Server.Models.Login;
using TorsaNia.UI.Server.Models.Refresh;

namespace TorsaNia.UI.Server.Code.API
{
    public interface IApiClientHelper
    {
        public Task<LoginResult> LoginAsync(string targetPath, object model);
        public Task<HelperRefreshResult> RefreshAsync(string jwt);
    }
}
