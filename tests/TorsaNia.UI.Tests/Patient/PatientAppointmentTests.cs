using Blazored.LocalStorage;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Pages.Patient.Appointment;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>A patient's appointments: listed from the Web API; one checked out from its actions menu.</summary>
public class PatientAppointmentTests : PatientScreenTestContext
{
    [Fact]
    public void ListsThePatientsAppointmentsAndChecksOneOut()
    {
        // Program.cs adds it beside ServiceRegistration.
        Services.AddBlazoredLocalStorage();
        // The browser measures the Actions button the menu opens under.
        JSInterop.Setup<TorsaNia.UI.Code.JsInterop.DOMRect>("CYVIREN.getBoundingClientRect", _ => true).SetResult(new());
        AllowAll();
        Api.Answer("lookup", "{}");
        Api.Answer("AppointmentTag", "[]");
        Api.Answer("LabelFinderView", "[]");
        Api.Answer("AppointmentFinderView", """[ { "appointmentId": 41, "patientId": 5, "patientName": "Ann Lee", "providerName": "Dr. Kim", "reasonForApptText": "Sports physical", "status": 0, "isPatAppt": true, "checkIn": "2026-12-13T09:05:00" } ]""");
        Api.Answer("PatientAppt/41", """{ "appointmentId": 41, "patientId": 5, "apptStatus": 0, "startDate": "2026-12-13T09:00:00", "checkIn": "2026-12-13T09:05:00" }""");

        var page = RenderInModalHost<PatientWorkPlaceApptList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Dr. Kim", page.Markup));

        page.FindAll("tbody button").Single(b => b.TextContent.Trim() == "Actions").Click();
        // The menu renders again once its appointment has loaded: click the item as it then stands.
        page.WaitForAssertion(() => page.FindAll("button.dropdown-item").Single(b => b.TextContent.Trim() == "Check Out").Click());

        page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "PUT" && s.Path == "PatientAppt/41/checkout"));
    }
}
