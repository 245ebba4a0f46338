/*
 * Renders the appointments workplace with the services it needs registered in the test and a
 * canned reply for each Web API path it calls. The test checks that the default saved search runs
 * on opening and fills the rows, and that Check In sends a PUT and updates the row and the message
 * list. A second class renders the recurrence pattern dialog for a monthly pattern of 13
 * occurrences and counts the month calendars in its preview.
 */
using Blazored.LocalStorage;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Appointment;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// /appointments: today's appointments searched from the Web API on opening; a patient
    /// checked in from the list is sent to the Web API and the row shows the new time.
    /// </summary>
    public class AppointmentsWorkPlaceTests : EditScreenTestContext
    {
        [Fact]
        public void ListsTodaysAppointmentsAndChecksOneIn()
        {
            // Code/ServiceRegistration still has these lines commented "(not yet compiling)".
            Services.AddScoped<PatApptSvc>();
            Services.AddScoped<GroupApptSvc>();
            Services.AddScoped<IPatientFinderSvc, PatientFinderSvc>();
            // Program.cs adds it beside ServiceRegistration.
            Services.AddBlazoredLocalStorage();
            Api.Answer("pref/GetMany/AppointmentAdd", """{ "appointmentAdd": true, "appointmentEdit": true }""");
            Api.Answer("pref/GetMany/EncounterView", """{ "encounterView": true, "patientWorkplaceView": true }""");
            Api.Answer("pref/", "{}");
            Api.Answer("currentuser", """{ "dravivelUserId": 3, "userName": "admin" }""");
            Api.Answer("AppointmentTag", "[]");
            // The only saved search is marked default and has id "0", which the search request
            // below must carry as Id=0.
            Api.Answer("appointmentFinderSearchCollection", """{ "searches": [ { "name": "My Appointments Today", "id": "0", "default": true, "dynamicSearchUsersType": 0, "dynamicSearchDate": 0 } ] }""");
            // The single-row reply, which carries a checkIn of 09:05, is what the row shows after
            // checking in.
            Api.Answer("AppointmentFinderView/41", """{ "appointmentId": 41, "patientId": 5, "patientName": "Ann Lee", "status": 0, "isPatAppt": true, "checkIn": "2026-12-13T09:05:00" }""");
            // The list reply has no checkIn, so the 09:05 time can only come from the refreshed
            // row.
            Api.Answer("AppointmentFinderView", """[ { "appointmentId": 41, "patientId": 5, "patientName": "Ann Lee", "providerName": "Dr. Kim", "status": 0, "isPatAppt": true } ]""");
            Api.Answer("PatientAppt/41/checkin", """{ "appointmentId": 41 }""");
            Api.Answer("PatientAppt/41", """{ "appointmentId": 41, "patientId": 5, "apptStatus": 0, "startDate": "2026-12-13T09:00:00" }""");

            var page = Render<AppointmentsWorkPlace>();
            page.WaitForAssertion(() => Assert.Contains("Ann Lee", page.Find("tbody").TextContent));
            Assert.Contains("Dr. Kim", page.Find("tbody").TextContent);
            // The search request starts with the default search's id, which shows that the saved
            // search ran on opening.
            Assert.Contains(Sent, s => s.Path.StartsWith("AppointmentFinderView?Id=0&"));
            Assert.Contains(page.FindAll("option"), o => o.HasAttribute("selected") && o.TextContent == "My Appointments Today");

            // This is retried inside the wait, so a late render that replaces the link is handled
            // by finding it again.
            page.WaitForAssertion(() => page.FindAll("tbody a").Single(a => a.TextContent == "Check In").Click());

            // The check-in PUT's body is the appointment id alone: 41.
            page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "PUT" && s.Path == "PatientAppt/41/checkin" && s.Body == "41"));
            page.WaitForAssertion(() => Assert.Contains("09:05 AM", page.Find("tbody").TextContent));
            // Exactly one message is expected after checking in.
            page.WaitForAssertion(() => Assert.Equal("Appointment Checked In.", Messages.All.Single().Text));
        }
    }

    /// <summary>
    /// A recurring appointment's pattern: the preview shows a calendar for every month
    /// that holds a date, the same month of the next year too.
    /// </summary>
    public class RecurrencePatternDlgTests : EditScreenTestContext
    {
        [Fact]
        public void ShowsEveryMonthOfAPatternLongerThanAYear()
        {
            // Starts on 15 January 2027 and repeats monthly 13 times, so the last date is 15
            // January 2028 and the dates span 13 months, January 2027 to January 2028.
            var pattern = new TorsaNia.UI.Code.Data.Appointment.RecurrencePatternModel
            {
                StartDate = new DateTime(2027, 1, 15),
                RecurrenceType = TorsaNia.UI.Code.Data.Appointment.RecurrenceType.Monthly,
                MonthlyRecurrenceType = TorsaNia.UI.Code.Data.Appointment.MonthlyRecurrenceType.DayXOfEveryYMonths,
                DayMonthly = 15,
                EveryXMonths = 1,
                EndType = TorsaNia.UI.Code.Data.Appointment.EndType.Occurrences,
                Occurrences = 13
            };

            var dlg = Render<RecurrencePatternDlg>(p => p.Add(d => d.RecurrencePattern, pattern));

            // One calendar for each of the 13 months that hold a date.
            Assert.Equal(13, dlg.FindAll(".calendars .dxbl-calendar").Count);
            Assert.Contains("January 2028", dlg.Find(".calendars").TextContent);
        }
    }
}
