using Blazored.Modal;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Tests.Screens;
using Xunit;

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
        // Code/ServiceRegistration still has these lines commented "(not yet compiling)".
        Services.AddScoped<PatientWorkPlaceStateSvc>();
        Services.AddScoped<IPatientFinderSvc, PatientFinderSvc>();
        Services.AddScoped<TorsaNia.UI.Code.Tasks.TaskSvc>();
        Services.AddScoped<TorsaNia.UI.Code.Data.Allergy.PatientAllergyHelperSvc>();
        Services.AddScoped<TorsaNia.UI.Code.Data.Problem.ProblemListGeneralSvc>();
        Services.AddScoped<TorsaNia.UI.Code.Data.Problem.ProblemListProblemSvc>();
        Services.AddScoped<TorsaNia.UI.Code.Data.Medication.MedicationHelperSvc>();
        Services.AddScoped<TorsaNia.UI.Code.Data.Medication.MedFillHelperSvc>();
        Services.AddScoped<TorsaNia.UI.Code.Immunization.ImmunizationListSvc>();
        Services.AddScoped<TorsaNia.UI.Code.SportsMedicine.SportsInjuryHelperSvc>();
        Services.AddScoped<FinderDialogSvc>();
        Api.Answer("currentuser", """{ "id": 3, "userName": "admin", "isAdministrator": true }""");
    }

    /// <summary>Every preference the screen asks for answered true (a user allowed everything).</summary>
    protected void AllowAll() => recorder.AllowAll = true;

    /// <summary>A copy of the requests sent so far (replies still arriving add to the list).</summary>
    protected List<(string Method, string Path, string Body)> Sent { get { lock (recorder.Sent) return recorder.Sent.ToList(); } }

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

    /// <summary>Waits until the page shows text; else fails with what it shows and what it asked for.</summary>
    protected void WaitForText(IRenderedComponent<CascadingBlazoredModal> page, string text)
    {
        try { page.WaitForAssertion(() => Assert.Contains(text, page.Markup)); }
        catch (Exception e) { Assert.Fail($"'{text}' not shown ({e.InnerException ?? e}) in:\n{page.Markup}\nafter:\n{string.Join("\n", Sent)}"); }
    }

    /// <summary>The editor in the form layout item captioned so.</summary>
    protected static AngleSharp.Dom.IElement Field(IRenderedComponent<CascadingBlazoredModal> page, string caption) =>
        page.FindAll(".dxbl-fl-item").Last(i => i.QuerySelector("label")?.TextContent.Trim() == caption)
            .QuerySelector("input, textarea, select")!;

    /// <summary>Enters text the way the editor takes it (on change, or as typed).</summary>
    protected static void Type(AngleSharp.Dom.IElement editor, string text)
    {
        if (editor.HasAttribute("blazor:onchange")) editor.Change(text);
        else editor.Input(text);
    }

    /// <summary>Clicks the button showing text, found again if a late render replaced it.</summary>
    protected static void Click(IRenderedComponent<CascadingBlazoredModal> page, string text) =>
        page.WaitForAssertion(() => page.FindAll("button").First(b => b.TextContent.Trim() == text).Click());

    /// <summary>Opens the Actions menu of the row showing rowText and picks an item.</summary>
    protected static void RowMenu(IRenderedComponent<CascadingBlazoredModal> page, string rowText, string item)
    {
        page.WaitForAssertion(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains(rowText))
            .QuerySelectorAll("button").First(b => b.TextContent.Trim() == "Actions").Click());
        Click(page, item);
    }

    private sealed class Recorder : DelegatingHandler
    {
        public List<(string Method, string Path, string Body)> Sent { get; } = new();
        public bool AllowAll { get; set; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            var path = request.RequestUri!.AbsolutePath.Substring("/api/".Length);
            lock (Sent) Sent.Add((request.Method.Method, path, body));
            // A reply comes later than the request, as over the network: the screen renders meanwhile.
            await Task.Yield();
            if (AllowAll && path.StartsWith("pref/", StringComparison.OrdinalIgnoreCase))
            {
                var names = path.StartsWith("pref/ForEntity/", StringComparison.OrdinalIgnoreCase)
                    ? new[] { "canView", "canEdit", "canAdd", "canDelete", "canAudit" }
                    : path.Split('/')[^1].Split(',');
                var json = "{" + string.Join(",", names.Select(n => $"\"{char.ToLowerInvariant(n[0])}{n[1..]}\": true")) + "}";
                return new HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json") };
            }
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
