using Bunit;
using Microsoft.Extensions.DependencyInjection;
using SoloX.BlazorJsBlob;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Tests.Data;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// The screens' context for a job that saves: each request the UI sends is kept with its
    /// method, path and query, and body; the messages shown to the user are kept; the services
    /// Program.cs adds beside ServiceRegistration are there.
    /// </summary>
    public abstract class EditScreenTestContext : ScreenTestContext
    {
        protected readonly List<(string Method, string Path, string Body)> Sent = new();
        protected readonly RecordingMessageSvc Messages = new();
        // Answers by method and path, for a save whose path a list is also read from.
        protected readonly Dictionary<(string, string), string> Saved = new();

        protected EditScreenTestContext()
        {
            Services.AddScoped(_ => new HttpClient(new Recorder(Sent, Saved) { InnerHandler = Api }) { BaseAddress = new Uri("https://127.0.0.1:8443/api/") });
            Services.AddScoped<IMessageSvc>(_ => Messages);
            Services.AddSingleton<MobileDeviceDetectionSvc>();
            // The viewer's blobs, made by the program's service over the test's JS runtime; the
            // URL the browser would give is set here.
            Services.AddSingleton(new ServiceCollection().AddSingleton(JSInterop.JSRuntime).AddBlob()
                .BuildServiceProvider().GetRequiredService<IBlobService>());
            JSInterop.SetupModule("./_content/SoloX.BlazorJsBlob/blob.js").Setup<string>("createObjectUrl", _ => true).SetResult("blob:report");
        }

        private class Recorder(List<(string, string, string)> sent, Dictionary<(string, string), string> saved) : DelegatingHandler
        {
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
                // The answer comes later, as over the network: the screen renders before it.
                await Task.Yield();
                var path = request.RequestUri.PathAndQuery.Substring("/api/".Length);
                sent.Add((request.Method.Method, path, body));
                return saved.TryGetValue((request.Method.Method, path), out var json)
                    ? new HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json") }
                    : await base.SendAsync(request, cancellationToken);
            }
        }
    }
}
