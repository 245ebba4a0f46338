using System.Net;
using System.Reflection;
using System.Text;
using Blazored.Modal;
using Bunit;
using DevExpress.Blazor;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Error;
using TorsaNia.UI.Code.JsInterop;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.User;
using TorsaNia.UI.Shared;

// Screens load through timed waits on a shared machine: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TorsaNia.UI.Tests.Layout
{
    /// <summary>
    /// A bunit context with the UI's repositories and services as Code/ServiceRegistration
    /// registers them, over an HttpClient whose Web API is the stand-in below.
    /// </summary>
    public abstract class UiTestContext : BunitContext
    {
        protected const string Token = "test-token";
        protected readonly WebApiStandIn Api = new WebApiStandIn();

        protected UiTestContext()
        {
            // The machine is shared: give a screen time to load before a wait gives up.
            DefaultWaitTimeout = TimeSpan.FromSeconds(10);
            JSInterop.Mode = JSRuntimeMode.Loose;
            Services.AddDevExpressBlazor();
            Services.AddBlazoredModalServices();
            Services.AddScoped(_ => new HttpClient(Api) { BaseAddress = new Uri("https://127.0.0.1:8443/api/") });
            Services.AddScoped<ITokenProvider>(_ => new FixedToken());
            Services.AddScoped<RepoUtil>();
            Services.AddScoped<IRepoErrorHandler, RepoErrorHandler>();
            Services.AddScoped<IRepoActivityNotifier, RepoActivityNotifier>();
            Services.AddScoped<INotificationProcessor, NotificationProcessor>();
            Services.AddScoped<IMessageSvc, MessageSvc>();
            Services.AddScoped<ILookupRepo, LookupRepo>();
            Services.AddScoped<ICachedLookupRepo, CachedLookupRepo>();
            Services.AddScoped<IPrefRepo, PrefRepo>();
            Services.AddScoped<ICachedPrefRepo, CachedPrefRepo>();
            Services.AddScoped<ICurrentUserRepo, CurrentUserRepo>();
            Services.AddScoped<IProcessingSvc, ProcessingSvc>();
            Services.AddScoped<IPinHelperSvc, PinHelperSvc>();
            Services.AddScoped<IJSUtil, JSUtil>();
            Services.AddScoped<IPageTitleSvc, PageTitleSvc>();
            // Injected by the components but not reached by these tests.
            Services.AddScoped(_ => NotCalled.Make<IDialogSvc>());
            Services.AddScoped(_ => NotCalled.Make<ILookupMgr>());
        }

        protected class FixedToken : ITokenProvider
        {
            public void RefreshToken(object source, System.Timers.ElapsedEventArgs e) { }

            public Task<string> FetchToken() => Task.FromResult(Token);
        }
    }

    /// <summary>An implementation of T whose every member fails the test when called.</summary>
    public class NotCalled : DispatchProxy
    {
        public static T Make<T>() where T : class => Create<T, NotCalled>();

        protected override object Invoke(MethodInfo targetMethod, object[] args) =>
            throw new InvalidOperationException(targetMethod.Name + " was not expected to be called.");
    }

    /// <summary>
    /// The Web API as the UI reaches it: answers a GET whose path (after api/) starts with a
    /// given prefix with the given JSON, refuses a request without the bearer token, and keeps
    /// the paths asked for.
    /// </summary>
    public class WebApiStandIn : HttpMessageHandler
    {
        private readonly List<(string Prefix, string Json)> answers = new List<(string, string)>();
        public List<string> Asked { get; } = new List<string>();

        public void Answer(string pathPrefix, string json) => answers.Add((pathPrefix, json));

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var path = request.RequestUri.AbsolutePath.Substring("/api/".Length);
            Asked.Add(path);
            if (request.Headers.Authorization?.ToString() != "Bearer test-token")
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.Unauthorized));
            var answer = answers.FirstOrDefault(a => path.StartsWith(a.Prefix, StringComparison.OrdinalIgnoreCase));
            return Task.FromResult(answer.Json == null
                ? new HttpResponseMessage(HttpStatusCode.NotFound)
                : new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(answer.Json, Encoding.UTF8, "application/json") });
        }
    }
}
