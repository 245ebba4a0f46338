/*
 * Hosts the UI server in memory with WebApplicationFactory and replaces the primary handler of
 * ApiClientHelper's typed HttpClient with WebApiStandIn. As a result, the login and token-refresh
 * calls the server makes outward are answered in-process. Tests post the login form or call
 * /Token/Get with a prefs cookie, then check the status, redirect, body and Set-Cookie header.
 * WebApiStandIn reads the server's own PAOptions to check the client id and secret it receives,
 * and counts refresh requests so a test can tell whether a refresh happened. xUnit builds the
 * class once per test, so each test gets a fresh host and handler, and Dispose shuts the host
 * down.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.Shared.Models.Error;
using TorsaNia.Shared.Models.Login;
using TorsaNia.UI.Server.Code.API;
using TorsaNia.UI.Server.Code.Options;
using TorsaNia.UI.Server.Models.Login;
using TorsaNia.UI.Server.Models.Refresh;
using Xunit;

namespace TorsaNia.UI.Tests.Server
{
    /// <summary>
    /// The UI server's sign-in and token paths, with the Web API played by a stand-in handler
    /// under ApiClientHelper's HttpClient.
    /// </summary>
    public class SignInTests : IDisposable
    {
        private readonly WebApplicationFactory<TorsaNia.UI.Server.Program> factory;
        private readonly HttpClient client;
        private readonly WebApiStandIn webApi = new WebApiStandIn();

        public SignInTests()
        {
            // ConfigureTestServices runs after the program's own registrations, so this handler is
            // the one the typed client ends up using.
            factory = new WebApplicationFactory<TorsaNia.UI.Server.Program>().WithWebHostBuilder(b => b.ConfigureTestServices(s =>
                s.AddHttpClient<IApiClientHelper, ApiClientHelper>().ConfigurePrimaryHttpMessageHandler(() => webApi)));
            // Resolving a service builds the host. The handler then compares credentials against
            // the same options object the server sends from.
            webApi.Options = factory.Services.GetRequiredService<PAOptions>();
            // Redirects and cookies are not followed or stored. This lets tests see the 302 and
            // the raw Set-Cookie header, and a cookie is sent only when a test adds it.
            client = factory.CreateClient(new WebApplicationFactoryClientOptions
            {
                AllowAutoRedirect = false,
                HandleCookies = false,
                BaseAddress = new Uri("https://localhost")
            });
        }

        public void Dispose() => factory.Dispose();

        /// <summary>
        /// The token is unsigned and carries only an expiry. The tests use 60 minutes for a token
        /// returned as is and 2 minutes for one the server refreshes.
        /// </summary>
        private static string MakeJwt(int minutesLeft) =>
            new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(expires: DateTime.UtcNow.AddMinutes(minutesLeft)));

        private Task<HttpResponseMessage> PostLogin(string password) =>
            client.PostAsync("/home/login", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["UserName"] = "admin",
                ["Password"] = password
            }));

        /// <summary>
        /// A null cookie sends no Cookie header at all, which gives the signed-out case.
        /// </summary>
        private Task<HttpResponseMessage> GetToken(string cookie)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "/Token/Get");
            if (cookie != null)
                request.Headers.Add("Cookie", "prefs=" + cookie);
            return client.SendAsync(request);
        }

        [Fact]
        public async Task Login_RightPassword_SetsCookieAndGoesToTheUI()
        {
            var response = await PostLogin("right");

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/", response.Headers.Location.OriginalString);
            // A successful login redirects to the root and stores the Web API's token in the prefs
            // cookie. Matching up to the semicolon checks the whole value, not just a prefix.
            Assert.Contains(response.Headers.GetValues("Set-Cookie"), c => c.StartsWith("prefs=" + webApi.LoginToken + ";"));
        }

        [Fact]
        public async Task Login_WrongPassword_ShowsTheWebApiMessage()
        {
            var response = await PostLogin("wrong");

            // A failed login answers 200 with the Web API's error text in the page and sets no
            // cookie.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("Invalid User Name or Password", await response.Content.ReadAsStringAsync());
            Assert.False(response.Headers.Contains("Set-Cookie"));
        }

        [Fact]
        public async Task TokenGet_NoCookie_Is401()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, (await GetToken(null)).StatusCode);
        }

        [Fact]
        public async Task TokenGet_FreshCookie_ReturnsItsToken()
        {
            var jwt = MakeJwt(60);

            var response = await GetToken(jwt);

            Assert.Equal(jwt, await response.Content.ReadAsStringAsync());
            // For a token with an hour left, no refresh request reached the handler.
            Assert.Equal(0, webApi.Refreshes);
        }

        [Fact]
        public async Task TokenGet_NearExpiry_ReturnsAndKeepsTheRefreshedToken()
        {
            // With two minutes left, the server refreshes. It returns the new token and also
            // rewrites the cookie with it.
            var response = await GetToken(MakeJwt(2));

            Assert.Equal(webApi.RefreshedToken, await response.Content.ReadAsStringAsync());
            Assert.Contains(response.Headers.GetValues("Set-Cookie"), c => c.StartsWith("prefs=" + webApi.RefreshedToken + ";"));
        }

        /// <summary>
        /// Answers the Web API's api/login (password "right") and api/token/refresh, both only
        /// for the UI server's client id and secret.
        /// </summary>
        private class WebApiStandIn : HttpMessageHandler
        {
            /// <summary>
            /// This is set after the host is built, and IsUIServer reads it on every request.
            /// </summary>
            public PAOptions Options;
            public readonly string LoginToken = MakeJwt(60);
            public readonly string RefreshedToken = MakeJwt(60);
            public int Refreshes;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Requests are routed by path only. The HTTP method is not checked.
                switch (request.RequestUri.AbsolutePath)
                {
                    case "/api/login":
                        var login = await request.Content.ReadFromJsonAsync<LoginModel>(cancellationToken);
                        // Only the password "right", together with the server's own client id and
                        // secret, succeeds. Anything else gets a 400 with the message the
                        // wrong-password test looks for.
                        if (IsUIServer(login.ClientId, login.ClientSecret) && login.Password == "right")
                            return Answer(HttpStatusCode.OK, new LoginSuccessResult { Token = LoginToken, UserName = login.UserName });
                        return Answer(HttpStatusCode.BadRequest, new ErrorsModel { OtherErrors = { "Invalid User Name or Password" } });
                    case "/api/token/refresh":
                        // The count goes up before the body is read, so a refused refresh is
                        // counted too.
                        Refreshes++;
                        var refresh = await request.Content.ReadFromJsonAsync<RefreshModel>(cancellationToken);
                        // A Bearer Authorization header is also required, though its token is not
                        // inspected.
                        if (IsUIServer(refresh.ClientId, refresh.ClientSecret) && request.Headers.Authorization?.Scheme == "Bearer")
                            return Answer(HttpStatusCode.OK, new RefreshResult { Payload = RefreshedToken });
                        return Answer(HttpStatusCode.BadRequest, new ErrorsModel { OtherErrors = { "Invalid Credentials" } });
                }
                // Any other path answers 404.
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            private bool IsUIServer(string clientId, string clientSecret) =>
                clientId == Options.ServerUIClientId && clientSecret == Options.ServerUISecret;

            private static HttpResponseMessage Answer(HttpStatusCode status, object body) =>
                new HttpResponseMessage(status) { Content = JsonContent.Create(body) };
        }
    }
}
