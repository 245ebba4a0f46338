/*
 * The outcome of a token refresh: CreateSuccess carries the new token, while CreateFail leaves
 * Success false and Jwt null.
 */
namespace TorsaNia.UI.Server.Models.Refresh
{
    public class HelperRefreshResult
    {
        public bool Success { get; private set; }

        public string Jwt { get; private set; }

        public static HelperRefreshResult CreateSuccess(string jwt) => new HelperRefreshResult { Success = true, Jwt = jwt };

        public static HelperRefreshResult CreateFail() => new HelperRefreshResult();
    }
}
