using Blazored.LocalStorage;
using Blazored.Modal;
using Bunit;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using PAP5Interop;
using SoloX.BlazorJsBlob;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Whiteboard;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Tests.Layout;
using Xunit;

namespace TorsaNia.UI.Tests.Versions
{
    /// <summary>
    /// The whiteboard hosted by P5 (under P5Layout, as App lays out /P5/ addresses) with
    /// the services the program registers, over a stand-in Web API: it takes P5's commands from
    /// the JS message queue and hands its own commands up to P5 instead of navigating.
    /// </summary>
    public class P5InteropTests : BunitContext
    {
        private readonly WebApiStandIn api = new WebApiStandIn();

        public P5InteropTests()
        {
            JSInterop.Mode = JSRuntimeMode.Loose;
            Services.AddDevExpressBlazor();
            Services.AddBlazoredModalServices();
            Services.AddBlazoredLocalStorage();
            // As Program adds them beside ServiceRegistration's.
            Services.AddSingleton<MobileDeviceDetectionSvc>();
            Services.AddBlob();
            Services.Register(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["api_uri"] = "https://127.0.0.1:8443/api/" }).Build());
            Services.AddScoped(_ => new HttpClient(api) { BaseAddress = new Uri("https://127.0.0.1:8443/api/") });
            Services.AddScoped<ITokenProvider>(_ => new FixedToken());
            // Code/ServiceRegistration still has these lines commented "(not yet compiling)".
            Services.AddScoped<TorsaNia.UI.Code.Whiteboard.IWhiteboardMessageDispatcher, TorsaNia.UI.Code.Whiteboard.WhiteboardMessageDispatcher>();
            Services.AddScoped<TorsaNia.UI.Code.Appointments.PatApptSvc>();
            Services.AddScoped<TorsaNia.UI.Code.PatientWorkPlace.IPatientFinderSvc, TorsaNia.UI.Code.PatientWorkPlace.PatientFinderSvc>();
            Services.AddScoped<TorsaNia.UI.Code.Data.Medication.MedicationHelperSvc>();
            Services.AddScoped<TorsaNia.UI.Code.Data.Medication.MedFillHelperSvc>();

            api.Answer("AppointmentTag", "[]");
            api.Answer("lookup/GetMany/", """{ "location": [ { "id": 3, "description": "Room 3", "active": true } ], "accessibleProvider": [] }""");
            api.Answer("pref/", """{ "patientWorkplaceView": true, "patientDemoView": true, "encounterView": true }""");
            api.Answer("Whiteboard", """
                [ { "appointmentId": 11, "patientId": 7, "patientName": "Pat Doe", "locationId": 3, "locationName": "Room 3",
                    "canAccess": true, "patientRestricted": false, "reasons": "", "orders": [] } ]
                """);
        }

        [Fact]
        public void TheHostedWhiteboardTakesP5sRefreshAndSendsItsCommandsToP5()
        {
            var page = Render<P5Layout>(p => p.Add(l => l.Body, b => { b.OpenComponent<Whiteboard>(0); b.CloseComponent(); }));
            page.WaitForAssertion(() => Assert.Contains("Pat Doe", page.Markup));
            var fetches = api.Asked.Count(p => p.StartsWith("Whiteboard", StringComparison.Ordinal));

            // P5 posts "Refresh" to the queue the page registered for; the rows are fetched again.
            var queue = JSInterop.VerifyInvoke("PHS.P5.registerForMessages");
            var receiver = ((DotNetObjectReference<Whiteboard>)queue.Arguments[0]).Value;
            page.InvokeAsync(() => receiver.ProcessMessage("""{ "Id": "Refresh" }""")).Wait();
            Assert.Equal(fetches + 1, api.Asked.Count(p => p.StartsWith("Whiteboard", StringComparison.Ordinal)));

            // The patient's name goes up to P5 as GotoPatient; the page itself stays where it is.
            var nav = Services.GetRequiredService<NavigationManager>();
            var before = nav.Uri;
            page.FindAll("a").First(a => a.TextContent.Trim() == "Pat Doe").Click();
            page.WaitForAssertion(() => Assert.Equal(7, Assert.IsType<InteropGotoPatient>(
                JSInterop.VerifyInvoke("PHS.P5.sendMessage").Arguments[0]).PatientId));
            Assert.Equal(before, nav.Uri);
        }

        private class FixedToken : ITokenProvider
        {
            public void RefreshToken(object source, System.Timers.ElapsedEventArgs e) { }

            public Task<string> FetchToken() => Task.FromResult("test-token");
        }
    }
}
