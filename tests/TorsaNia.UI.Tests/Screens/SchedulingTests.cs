using System.Text.Json;
using Blazored.LocalStorage;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Pages.Scheduling;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>The scheduling workplace shows a picked provider's day from the Web API, and a changed view option is saved with the workplace's settings.</summary>
    public class SchedulingTests : EditScreenTestContext
    {
        [Fact]
        public void ShowsAProvidersDayAndSavesAChangedViewOption()
        {
            // As Program adds it beside ServiceRegistration's.
            Services.AddBlazoredLocalStorage();
            // Code/ServiceRegistration still has these lines commented "(not yet compiling)".
            Services.AddScoped<TorsaNia.UI.Code.Appointments.PatApptSvc>();
            Services.AddScoped<TorsaNia.UI.Code.PatientWorkPlace.IPatientFinderSvc, TorsaNia.UI.Code.PatientWorkPlace.PatientFinderSvc>();
            Api.Answer("currentuser", """{ "dravivelUserId": 9, "isProvider": false, "divisionId": 1 }""");
            Api.Answer("pref/", """{ "appointmentAdd": true, "appointmentEdit": true }""");
            var day = DateTime.Today.ToString("yyyy-MM-dd");
            Api.Answer("Time", $$"""{ "value": "{{day}}T08:00:00" }""");
            Api.Answer("UserResourceDivAccess", """[ { "divisionAccessId": 5, "displayName": "Lee, Ann", "divisionName": "Main", "userAccountId": 3, "divisionId": 1, "isUser": true } ]""");
            Api.Answer("lookup/SlotType/fullmodel", """[ { "slotTypeId": 1, "name": "Open", "color": -16744448, "schedulable": true, "active": true } ]""");
            Api.Answer("lookup/AppointmentType/fullmodel", """[ { "appointmentTypeId": 2, "name": "Follow Up", "active": true } ]""");
            Api.Answer("lookup/Holiday/fullmodel", "[]");
            Api.Answer("Schedule", JsonSerializer.Serialize(new[] { new { scheduleId = 1, day = day + "T00:00:00", divisionAccessId = 5, note = "Clinic day",
                slots = Enumerable.Range(0, 288).Select(n => new { slotNumber = n, slotTypeId = 1, bookCount = n is >= 108 and < 111 ? 1 : 0 }) } }));
            Api.Answer("AppointmentScheduling", $$"""
                { "appointments": [ { "appointmentId": 11, "startDate": "{{day}}T09:00:00", "endDate": "{{day}}T09:15:00", "apptLabelText": "Doe, Pat",
                  "divisionAccessIds": [5], "apptStatus": 0, "backgroundColorHex": "#ffffff", "textColorHex": "#000000" } ], "deleteAppointments": [] }
                """);

            var page = Render<SchedulingWorkplace>();
            // The list renders again while its data arrives: find the row again if it was replaced.
            page.WaitForAssertion(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains("Lee, Ann")).Click());

            // The provider's column shows the day's note and the appointment in its 9:00 row, in its slot type's colour.
            page.WaitForAssertion(() => Assert.Contains("Doe, Pat", page.Find(".schedule").TextContent));
            page.WaitForAssertion(() => Assert.Contains("Clinic day", page.Find(".schedule thead").TextContent));
            var appt = page.FindAll(".schedule .appt").Single();
            Assert.Contains("colorScheme_-16744448", appt.ParentElement!.ClassName);
            Assert.StartsWith(DateTime.Today.AddHours(9).ToShortTimeString(), appt.ParentElement.ParentElement!.TextContent.Trim());

            // A view option changed on the toolbar is saved with the workplace's settings.
            page.FindAll("label.form-switch").Single(l => l.TextContent.Contains("Group By Date")).QuerySelector("input")!.Change(true);
            page.WaitForAssertion(() => Assert.Contains(JSInterop.Invocations["localStorage.setItem"],
                i => i.Arguments[1]!.ToString()!.Contains("\"groupByDate\":true", StringComparison.OrdinalIgnoreCase)));
        }

        [Fact]
        public void NextAvailableTimeIsTheFreeSlotAtTheSearchTime()
        {
            // A day of open slots with 08:00 to 08:15 booked: searching from 09:00 finds the 09:00 slot.
            var day = new DateTime(2026, 12, 14);
            var schedule = new TorsaNia.UI.Code.Data.Scheduling.ScheduleModel { Day = day };
            schedule.Slots.AddRange(Enumerable.Range(0, 288).Select(n =>
                new TorsaNia.UI.Code.Data.Scheduling.SlotModel { SlotNumber = n, SlotTypeId = 1, BookCount = n is >= 96 and < 99 ? 1 : 0 }));

            Assert.Equal(day.AddHours(9), schedule.NextAvailTime(day.AddHours(9), new List<int> { 1 }));
            Assert.Equal(day.AddHours(8).AddMinutes(15), schedule.NextAvailTime(day.AddHours(8), new List<int> { 1 }));
        }

        [Fact]
        public void DailySeriesEndingByADateIncludesThatDate()
        {
            // Daily at 09:00 from Monday, ending by Friday as the date picker gives it: five appointments.
            var pattern = new TorsaNia.UI.Code.Data.Appointment.RecurrencePatternModel(new DateTime(2026, 12, 14, 9, 0, 0))
            {
                RecurrenceType = TorsaNia.UI.Code.Data.Appointment.RecurrenceType.Daily,
                EndType = TorsaNia.UI.Code.Data.Appointment.EndType.Date,
                EndByDate = new DateTime(2026, 12, 18),
            };

            Assert.Equal(Enumerable.Range(14, 5).Select(d => new DateTime(2026, 12, d, 9, 0, 0)), pattern.GetDates());
        }
    }
}
