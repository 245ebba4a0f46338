/*
 * Exercises the appointment endpoints through WebApiHost on data made with TestData. It covers
 * booking from the slip, the patient's list, the finder and its saved searches, the calendar,
 * cancelling, validation errors, restricted patients, edit conflicts and finder paging. Slip
 * builds the JSON body the API receives. Saved instead writes an appointment straight through the
 * business object, giving a test existing data to work on. Each test instance draws a random day
 * far ahead and a fresh tag, so day-based searches find only that test's appointments.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Patient;
using TorsaNia.Common.BLL.Scheduling;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Appointments and scheduling: a patient's appointments, the appointment finder, the calendar.</summary>
    public class AppointmentTests
    {
        /// <summary>
        /// This becomes the patient's last name, which the calendar label is built from.
        /// </summary>
        private readonly string tag = TestData.Tag();

        // A day no other run books, so the searches of a day see only this test's appointments.
        private readonly DateTime day = new DateTime(2100, 1, 1).AddDays(new Random().Next(0, 300 * 365));

        /// <summary>A patient appointment as the appointment slip sends it, booking the admin (division access 1).</summary>
        private static JObject Slip(int patientId, DateTime start, int minutes = 30) => JObject.FromObject(new
        {
            PatientId = patientId,
            DivisionId = 1,
            AppointmentTypeId = 1,
            StartDate = start,
            EndDate = start.AddMinutes(minutes),
            Length = minutes,
            WalkIn = false,
            RestrictedAccess = false,
            ApptStatus = (int)AppointmentStatus.Active,
            ChangeSource = (int)AppointmentChangeSource.PatientApptSlip,
            SchedulingSource = (int)SchedulingSource.MainApplication,
            Note = "Bring the brace",
            DivisionAccessIds = new[] { 1 },
            ReasonForAppointmentIds = new[] { 1 }
        });

        /// <summary>
        /// Books a 15-minute active appointment with division access 1 through the business object,
        /// without going through the API.
        /// </summary>
        private PatientApptBLL Saved(PatientBLL patient, DateTime start)
        {
            PatientApptBLL appt = TestData.Factory.Create<PatientApptBLL>();
            appt.PatientId = patient.PatientId;
            appt.PatientDisplayName = patient.LastName;
            appt.DivisionId = 1;
            appt.AppointmentTypeId = 1;
            appt.StartDate = start;
            appt.EndDate = start.AddMinutes(15);
            appt.ApptStatus = AppointmentStatus.Active;
            appt.SchedulingSource = SchedulingSource.MainApplication;
            appt.WalkIn = false;
            appt.RestrictedAccess = false;
            appt.DivisionAccessIDs.Add(1);
            appt.Save();
            return appt;
        }

        [Fact]
        public void PatientAppointment_IsBookedAndShownOnThePatientsListTheFinderAndTheCalendar()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The slip's types for the admin in the division, once the provider is chosen.
                Assert.Contains(api.Get("api/AppointmentType?DravivelUserId=1&DivisionId=1&IsNew=True").Body, t => (int)t["appointmentTypeId"] == 1);
                // That type's default length is 30 minutes, the same as Slip's default.
                Assert.Equal(30, (int)api.Get("api/AppointmentType/1/1/1/apptlength").Body["value"]);
                var (status, booked) = api.Post("api/PatientAppt", Slip(patient.PatientId.Value, day.AddHours(9)));
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal((int)SchedulingResult.Success, (int)booked["schedulingResult"]);
                int id = (int)booked["appointmentId"];

                JToken listed = api.Get("api/AppointmentFinderView/patient/" + patient.PatientId).Body.Single();
                // Reason 1 is listed as "Illness", and the slip's note makes hasNote true.
                Assert.Equal(new object[] { id, "Illness", true }, new object[] { (int)listed["appointmentId"], (string)listed["reasons"], (bool)listed["hasNote"] });

                JToken searches = api.Get("api/AppointmentFinderSearchCollection").Body["searches"];
                Assert.Contains(searches, s => (bool)s["default"]);
                // The range is a single day, so only this appointment matches.
                JToken found = api.Get($"api/AppointmentFinderView?StartDateFrom={day:yyyy-MM-dd}&StartDateTo={day:yyyy-MM-dd}&Page=1").Body.Single();
                Assert.Equal(id, (int)found["appointmentId"]);

                JToken calendar = api.Get($"api/AppointmentScheduling?StartDate={day:yyyy-MM-dd}&EndDate={day:yyyy-MM-dd}").Body;
                JToken onCalendar = calendar["appointments"].Single();
                // The label is "Last, First", where the first name is the "Pat" that
                // TestData.Patient gives.
                Assert.Equal(new object[] { id, tag + ", Pat" }, new object[] { (int)onCalendar["appointmentId"], (string)onCalendar["apptLabelText"] });
                Assert.Contains(api.Get("api/UserResourceDivAccess").Body, r => (int)r["divisionAccessId"] == 1);

                var cancel = new { AppointmentId = id, AppointmentKind = 0, CancellationReasonId = 1 };
                Assert.Equal(HttpStatusCode.OK, api.Put("api/appointment/cancel", cancel).Status);
                // The cancellation shows in the finder view's status.
                Assert.Equal((int)AppointmentStatus.Cancelled, (int)api.Get("api/AppointmentFinderView/" + id).Body["status"]);
            }
        }

        [Fact]
        public void PatientAppointment_OffTheFiveMinuteGridWithoutAResource_OrCancelledWithoutAReason_Is400NamingWhatIsWrong()
        {
            PatientBLL patient = TestData.Patient(tag);
            // A 9:07 start is off the five-minute grid, and the emptied DivisionAccessIds leave no
            // provider.
            JObject slip = Slip(patient.PatientId.Value, day.AddHours(9).AddMinutes(7));
            slip["DivisionAccessIds"] = new JArray();
            PatientApptBLL booked = Saved(patient, day.AddHours(8));
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/PatientAppt", slip);

                Assert.Equal(HttpStatusCode.BadRequest, status);
                // The grid error is the only property error. The missing provider appears
                // elsewhere in the body as a message.
                Assert.Equal("startDate", (string)body["propertyErrors"].Single()["propertyName"]);
                Assert.Contains("at least one Provider", body.ToString());

                (status, body) = api.Put("api/appointment/cancel", new { AppointmentId = booked.AppointmentId, AppointmentKind = 0 });

                Assert.Equal(HttpStatusCode.BadRequest, status);
                // With no cancellation reason, the request fails on that property and the
                // appointment stays active.
                Assert.Equal("cancellationReasonId", (string)body["propertyErrors"].Single()["propertyName"]);
                Assert.Equal(AppointmentStatus.Active, TestData.Finder.Load<PatientApptBLL>(booked.AppointmentId.Value).ApptStatus);
            }
        }

        [Fact]
        public void PatientAppointment_OfARestrictedPatient_IsRefusedAndShownMasked()
        {
            PatientBLL patient = TestData.Patient(tag, restricted: true);
            PatientApptBLL existing = Saved(patient, day.AddHours(8));
            existing.Note = "Private";
            existing.Save();
            // Creates a user from the tag, and WebApiHost then acts as that user.
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                // Booking for the restricted patient is forbidden for this user.
                Assert.Equal(HttpStatusCode.Forbidden, api.Post("api/PatientAppt", Slip(patient.PatientId.Value, day.AddHours(9))).Status);

                JToken shown = api.Get("api/PatientAppt/" + existing.AppointmentId).Body;
                // Reading the appointment still works, but its note is masked.
                Assert.Equal("Restricted", (string)shown["note"]);
                Assert.False((bool)api.Get("api/AppointmentFinderView/" + existing.AppointmentId).Body["canAccess"]);
            }
        }

        [Fact]
        public void PatientAppointment_ChangedSinceItWasRead_IsAnEditConflict()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                JObject read = (JObject)api.Post("api/PatientAppt", Slip(patient.PatientId.Value, day.AddHours(9))).Body;
                read["changeSource"] = (int)AppointmentChangeSource.PatientApptSlip;
                // Both edits start from the same read. Once the first is saved, the original copy
                // is out of date.
                JObject first = (JObject)read.DeepClone();
                first["note"] = "First change";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/PatientAppt", first).Status);

                read["note"] = "Second change";
                // The save from the out-of-date copy conflicts and leaves the first change in
                // place.
                Assert.Equal(HttpStatusCode.Conflict, api.Put("api/PatientAppt", read).Status);
                Assert.Equal("First change", TestData.Finder.Load<PatientApptBLL>((int)read["appointmentId"]).Note);
            }
        }

        [Fact]
        public void AppointmentFinder_PagesFifteenAtATime_AndNeedsADateOrARange()
        {
            PatientBLL patient = TestData.Patient(tag);
            // Saves sixteen appointments 15 minutes apart from 8:00, one more than a page holds.
            for (int i = 0; i < 16; i++)
                Saved(patient, day.AddHours(8).AddMinutes(15 * i));
            using (var api = new WebApiHost())
            {
                string range = $"api/AppointmentFinderView?StartDateFrom={day:yyyy-MM-dd}&StartDateTo={day:yyyy-MM-dd}&Page=";

                Assert.Equal(15, api.Get(range + 1).Body.Count());
                // Page 2 holds only the sixteenth appointment, at 8:00 plus 15 × 15 minutes, which
                // is 11:45.
                Assert.Equal(day.AddHours(8).AddMinutes(15 * 15), (DateTime)api.Get(range + 2).Body.Single()["startDate"]);
                // A start date without an end date is refused.
                Assert.Equal(HttpStatusCode.BadRequest, api.Get($"api/AppointmentFinderView?StartDateFrom={day:yyyy-MM-dd}&Page=1").Status);
            }
        }
    }
}
