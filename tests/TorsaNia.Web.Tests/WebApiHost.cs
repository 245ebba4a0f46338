using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ninject;
using Ninject.Extensions.Factory;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Web.Util.Jwt;
using TorsaNia.Web.Util.Providers;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// The Web API in memory: WebApiConfig's routes, filters and formatters, with controllers built by
    /// the kernel NinjectWebCommon makes, for the seeded admin signed in (or another user).
    /// </summary>
    public class WebApiHost : IDisposable
    {
        private readonly HttpServer server;
        private readonly HttpClient client;

        public WebApiHost(string userName = "admin")
        {
            User = new EntityFinder(TestDb.ConnectionString).Search<DravivelUserBLL>("",
                new Predicate("USER_NAME", Operator.Equal, userName)).Single();
            var identity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, userName), new Claim(PrivateClaims.Id, User.UniqueNumber.ToString()) }, "Bearer");
            var principal = new ClaimsPrincipal(identity);

            // The kernel loads the modules of the ".Reg" assemblies already loaded, as bin/ has them loaded in the Web API.
            _ = new[] { typeof(SelveMex.Common.Reg.CommonReg), typeof(Reg.CommonSharedReg) };
            Kernel = (IKernel)typeof(NinjectWebCommon).GetMethod("CreateKernel", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The Web API reads the user from HttpContext.Current.User, which the JWT middleware sets.
            Kernel.Bind<IPrincipal>().ToMethod(ctx => principal).WhenInjectedInto<DravivelUserBLLProvider>();
            // As Startup.Configuration does: StdPaResponse names an entity type by making one.
            SelveMex.Common.BLL.DB.ToggleThrowExceptionOnLegacyCtor(false);
            var config = new HttpConfiguration();
            WebApiConfig.Configure(config);
            // ApiControllerPreconditionHandler reads the ASP.NET session, which a host in memory has not.
            config.MessageHandlers.Clear();
            config.MessageHandlers.Add(new SignedIn(principal));
            Ninject.Web.WebApi.NinjectDependencyResolver.Install(config, Kernel);
            server = new HttpServer(config);
            client = new HttpClient(server) { BaseAddress = new Uri("https://127.0.0.1:8443/") };
        }

        public IKernel Kernel { get; }

        public DravivelUserBLL User { get; }

        public (HttpStatusCode Status, JToken Body) Get(string uri) => Send(HttpMethod.Get, uri, null);

        public (HttpStatusCode Status, JToken Body) Post(string uri, object body) => Send(HttpMethod.Post, uri, body);

        public (HttpStatusCode Status, JToken Body) Put(string uri, object body) => Send(HttpMethod.Put, uri, body);

        public (HttpStatusCode Status, JToken Body) Delete(string uri) => Send(HttpMethod.Delete, uri, null);

        /// <summary>A GET whose answer is a file (a PDF): its status, content type and bytes.</summary>
        public (HttpStatusCode Status, string ContentType, byte[] Bytes) GetFile(string uri)
        {
            HttpResponseMessage response = client.GetAsync(uri).Result;
            return (response.StatusCode, response.Content?.Headers.ContentType?.MediaType, response.Content?.ReadAsByteArrayAsync().Result);
        }

        public (HttpStatusCode Status, JToken Body) Send(HttpMethod method, string uri, object body)
        {
            var request = new HttpRequestMessage(method, uri);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), System.Text.Encoding.UTF8, "application/json");
            HttpResponseMessage response = client.SendAsync(request).Result;
            string text = response.Content?.ReadAsStringAsync().Result;
            return (response.StatusCode, string.IsNullOrEmpty(text) ? null : JToken.Parse(text));
        }

        public void Dispose()
        {
            client.Dispose();
            server.Dispose();
            Kernel.Dispose();
        }

        /// <summary>Signs the request in, as the JWT bearer middleware does before Web API sees it.</summary>
        private class SignedIn : DelegatingHandler
        {
            private readonly IPrincipal principal;

            public SignedIn(IPrincipal principal)
            {
                this.principal = principal;
            }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                request.GetRequestContext().Principal = principal;
                Thread.CurrentPrincipal = principal;
                return base.SendAsync(request, cancellationToken);
            }
        }
    }
}
