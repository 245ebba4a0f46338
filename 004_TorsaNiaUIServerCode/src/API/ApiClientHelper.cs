/*
 * Calls the web API to log in and to refresh a JWT. Each non-success HTTP status becomes a failed
 * result object. Both methods share the injected HttpClient and build URLs from a base address
 * that the constructor normalises once. Each response falls into one of three cases: a success
 * body, a 400 Bad Request carrying an ErrorsModel, or any other status, whose raw body is only
 * logged.
 */
using TorsaNia.Shared.Models.Error;
using TorsaNia.Shared.Models.Login;
using TorsaNia.UI.Server.Code.Options;
using TorsaNia.UI.Server.Models.Login;
using TorsaNia.UI.Server.Models.Refresh;
using System.Net.Http.Headers;
using System.Net.Http.Json;

namespace TorsaNia.UI.Server.Code.API
{
    public class ApiClientHelper : IApiClientHelper
    {
        private readonly HttpClient client;
        private readonly PAOptions options;
        private readonly ILogger<ApiClientHelper> logger;
        private readonly string baseUri;

        public ApiClientHelper(HttpClient client, PAOptions options, ILogger<ApiClientHelper> logger)
        {
            this.client = client;
            this.logger = logger;
            this.options = options;
            baseUri = options.TorsaNiaWebUrl;

            if (!baseUri.EndsWith("/"))
            {
                baseUri += "/";
            }
        }

        /// <summary>
        /// Posts the model as JSON to the base address plus targetPath. Because the base already
        /// ends with '/', a targetPath with a leading slash would produce a double slash.
        /// </summary>
        public async Task<LoginResult> LoginAsync(string targetPath, object model)
        {
            //Login to the API
            var response = await client.PostAsJsonAsync(baseUri + targetPath, model);

            logger.LogInformation("login result StatusCode: {status}", response.StatusCode);

            //successfuly logged in
           
            if (response.IsSuccessStatusCode)
            {
                // The JWT and user name come from the success body. The raw response is not
                // returned.
                var successResult = await response.Content.ReadFromJsonAsync<LoginSuccessResult>();

                return new LoginResult
                {
                    Success = true,
                    Jwt = successResult.Token,
                    UserName = successResult.UserName
                };
            }

            //invalid credentials
            if(response.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
                var errorResult = await response.Content.ReadFromJsonAsync<ErrorsModel>();

                var badReqResult = new LoginResult
                {
                    Success = false
                };
                // Flattens general errors and per-property errors into one list. Property errors
                // contribute only their message text.
                errorResult.OtherErrors.ForEach(e => badReqResult.Errors.Add(e));
                errorResult.PropertyErrors.ForEach(e => badReqResult.Errors.Add(e.Message));
                logger.LogInformation("Bad Request Info: {@vem}", errorResult);
                return badReqResult;
            }

            // The body of any other status goes only to the log. The caller gets a generic message
            // instead.
            var debugInfo = await response.Content.ReadAsStringAsync();
            logger.LogError("Unexpected Error " + debugInfo);

            var result = new LoginResult
            {
                Success = false
            };
            result.Errors.Add("An unexpected error occurred.  Try again and if the error persists, please contact support.");

            return result;
        }

        /// <summary>
        /// Sends the current JWT as a bearer header, with the configured client id and secret in
        /// the JSON body.
        /// </summary>
        public async Task<HelperRefreshResult> RefreshAsync(string jwt)
        {
            logger.LogDebug("Refreshing JWT");

            var data = new RefreshModel
            {
                ClientId = options.ServerUIClientId,
                ClientSecret = options.ServerUISecret
            };

            // A per-request message carries the Authorization header, so the shared client's
            // default headers stay untouched.
            var req = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(baseUri + "token/refresh"),
                Content = JsonContent.Create(data)
            };

            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", jwt);

            var res = await client.SendAsync(req);

            if (res.IsSuccessStatusCode)
            {
                var refreshResult = await res.Content.ReadFromJsonAsync<RefreshResult>();

                logger.LogDebug("JWT refreshed");
                // Hands the refresh payload to the success result.
                return HelperRefreshResult.CreateSuccess(refreshResult.Payload);

            }

            if(res.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
                var errorResult = await res.Content.ReadFromJsonAsync<ErrorsModel>();

                logger.LogError("Refresh Failed. Errors: {@errors}.", errorResult);
                // Bad Request and other failures both return the same fail result. They differ
                // only in what gets logged.
                return HelperRefreshResult.CreateFail();
            }

            //Error response
            var debugInfo = await res.Content.ReadAsStringAsync();
            logger.LogError($"Error refreshing token  Status Code: {res.StatusCode}  Content: {debugInfo}.");

            return HelperRefreshResult.CreateFail();
        }
    }
}
