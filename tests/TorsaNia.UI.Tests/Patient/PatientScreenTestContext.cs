using Blazored.Modal;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Tests.Screens;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// A patient screen with the program's own dialog service opening its editors in the modal host
/// BaseLayout gives, and every request the screen sends (method, path, body) kept.
/// </summary>
public abstract class PatientScreenTestContext : ScreenTestContext
{
    private readonly Recorder recorder;

    protected PatientScreenTestContext()
    {
        // The machine is shared: give a screen time to load before a wait gives up.
        DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        recorder = new Recorder { InnerHandler = Api };
        Services.AddScoped(_ => new HttpClient(recorder) { BaseAddress = new Uri("https://127.0.0.1:8443/api/") });
        Services.AddScoped<IDialogSvc, DialogSvc>();
        Services.AddSingleton<MobileDeviceDetectionSvc>();
        // Code/ServiceRegistration still has this line commented "(not yet compiling)".
        Services.AddScoped<PatientWorkPlaceStateSvc>();
        Api.Answer("currentuser", """{ "id": 3, "userName": "admin", "isAdministrator": true }""");
    }

    protected List<(string Method, string Path, string Body)> Sent => recorder.Sent;

    /// <summary>The body of the one request sent with this method to this path.</summary>
    protected string SentBody(string method, string path) =>
        Sent.Single(s => s.Method == method && s.Path.Equals(path, StringComparison.OrdinalIgnoreCase)).Body;

    protected IRenderedComponent<CascadingBlazoredModal> RenderInModalHost<T>(params (string Name, object Value)[] parameters) where T : IComponent =>
        Render<CascadingBlazoredModal>(p => p.AddChildContent(b =>
        {
            b.OpenComponent<T>(0);
            foreach (var (name, value) in parameters)
                b.AddAttribute(1, name, value);
            b.CloseComponent();
        }));

    private sealed class Recorder : DelegatingHandler
    {
        public List<(string Method, string Path, string Body)> Sent { get; } = new();

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            Sent.Add((request.Method.Method, request.RequestUri!.AbsolutePath.Substring("/api/".Length), body));
            // A reply comes later than the request, as over the network: the screen renders meanwhile.
            await Task.Yield();
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
