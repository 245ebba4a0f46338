using Blazored.LocalStorage;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Pages.Whiteboard;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>The whiteboard shows the patients in each room from the Web API, and a changed view option is saved to the user's preferences.</summary>
    public class WhiteboardTests : EditScreenTestContext
    {
        [Fact]
        public void ShowsEachRoomsPatientsAndSavesTheViewOptions()
        {
            // As Program adds it beside ServiceRegistration's.
            Services.AddBlazoredLocalStorage();
            // Code/ServiceRegistration still has these lines commented "(not yet compiling)".
            Services.AddScoped<TorsaNia.UI.Code.Whiteboard.IWhiteboardMessageDispatcher, TorsaNia.UI.Code.Whiteboard.WhiteboardMessageDispatcher>();
            Services.AddScoped<TorsaNia.UI.Code.Appointments.PatApptSvc>();
            Services.AddScoped<TorsaNia.UI.Code.PatientWorkPlace.IPatientFinderSvc, TorsaNia.UI.Code.PatientWorkPlace.PatientFinderSvc>();
            Services.AddScoped<TorsaNia.UI.Code.Data.Medication.MedicationHelperSvc>();
            Services.AddScoped<TorsaNia.UI.Code.Data.Medication.MedFillHelperSvc>();
            Api.Answer("AppointmentTag", "[]");
            Api.Answer("lookup/GetMany/", """{ "location": [ { "id": 3, "description": "Room 3", "active": true }, { "id": 4, "description": "Room 4", "active": true } ], "accessibleProvider": [] }""");
            Api.Answer("pref/", """{ "appointmentEdit": true }""");
            Api.Answer("Whiteboard", """
                [ { "appointmentId": 11, "patientId": 7, "patientName": "Pat Doe", "locationId": 3, "locationName": "Room 3",
                    "typeName": "Follow Up", "canAccess": true, "patientRestricted": false, "reasons": "Cough", "orders": [] } ]
                """);
            Saved[("POST", "pref/userpref")] = "{}";

            var page = Render<Whiteboard>();
            page.WaitForAssertion(() => Assert.Contains("Pat Doe", page.Markup));
            Assert.Contains("Follow Up", page.Markup);
            // The empty room shows too, until that option is turned off.
            Assert.Contains("Room 4", page.Markup);

            page.FindAll("label.form-switch").Single(l => l.TextContent.Contains("Show Empty Rooms")).QuerySelector("input").Change(false);

            // The settings are saved without the page waiting for it (nothing renders after).
            Assert.True(SpinWait.SpinUntil(() => Sent.ToList().Any(s => s.Method == "POST" && s.Path == "pref/userpref"
                && s.Body.Contains("WhiteboardSettings") && s.Body.Contains("ShowEmptyRooms\\u0022:false")), 5000));
            Assert.DoesNotContain("Room 4", page.Markup);
        }
    }
}
