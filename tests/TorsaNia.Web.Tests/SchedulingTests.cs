/*
 * Books appointments through the scheduling service and checks the outcome against schedule
 * exceptions. Each test instance sets up a patient, a schedulable resource of its own and a random
 * far-future day. The Appointment helper builds an unsaved appointment on that resource. Book
 * passes an optional hash of exceptions returned earlier. A warning gives NeedsConfirmation until
 * that hash is sent back; an error gives SchedulingError even with it. An appointment counts as
 * booked only once its AppointmentId is set.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Scheduling;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// Booking a patient's appointment through 006's SchedulingService as the kernel builds it, against
    /// the schedule's exceptions: an error stops it, a warning holds it until the user confirms it.
    /// </summary>
    public class SchedulingTests
    {
        private readonly Clinic clinic = new Clinic();
        private readonly PatientBLL patient;
        private readonly DivisionAccessBLL resource;
        private readonly DateTime day;

        public SchedulingTests()
        {
            patient = clinic.NewPatient();
            // A resource of its own and a day no other run books.
            resource = clinic.Factory.Create<DivisionAccessBLL>();
            resource.DravivelUserId = clinic.Admin.DravivelUserId;
            resource.DivisionId = clinic.Admin.DivisionId;
            resource.Schedulable = true;
            resource.Active = true;
            resource.Save();
            // Next returns 0 to 109,499, so the day falls somewhere in about three hundred years
            // of days. Repeated runs rarely share a day, and their bookings do not overlap this
            // one's.
            day = new DateTime(2100, 1, 1).AddDays(new Random().Next(0, 300 * 365));
        }

        private PatientApptBLL Appointment(DateTime start, DateTime end)
        {
            var appt = clinic.Factory.Create<PatientApptBLL>();
            appt.PatientId = patient.PatientId;
            appt.DivisionId = clinic.Admin.DivisionId;
            appt.AppointmentTypeId = 1;
            appt.StartDate = start;
            appt.EndDate = end;
            // Length is the span in whole minutes: 9:00 to 9:30 gives 30. An end before the start
            // makes it negative, as in the error test.
            appt.Length = (int)(end - start).TotalMinutes;
            appt.ApptStatus = AppointmentStatus.Active;
            appt.SchedulingSource = SchedulingSource.MainApplication;
            appt.WalkIn = false;
            appt.RestrictedAccess = false;
            // Value throws if the resource got no id from its Save in the constructor.
            appt.DivisionAccessIDs.Add(resource.DivisionAccessId.Value);
            return appt;
        }

        /// <summary>
        /// A null prevHash means no exceptions have been confirmed yet. Every test passes null as
        /// the third argument.
        /// </summary>
        private SchedulingOutcome Book(PatientApptBLL appt, int? prevHash = null) =>
            clinic.Get<ISchedulingService>().New(appt, prevHash, null);

        [Fact]
        public void New_InAFreeSlot_BooksTheAppointment()
        {
            PatientApptBLL appt = Appointment(day.AddHours(9), day.AddHours(9.5));

            SchedulingOutcome outcome = Book(appt);

            Assert.Equal(SchedulingResult.Success, outcome.Result);
            Assert.Empty(outcome.SchedulingExceptions);
            Assert.NotNull(clinic.Finder.SafeLoad<PatientApptBLL>(appt.AppointmentId.Value));
        }

        [Fact]
        public void New_OverAnAppointmentOfTheSameResource_NeedsConfirmationAndBooksOnlyOnceConfirmed()
        {
            // The first booking covers 9:00 to 10:00 and the second 9:30 to 10:30 on the same
            // resource, so they overlap by half an hour.
            Assert.Equal(SchedulingResult.Success, Book(Appointment(day.AddHours(9), day.AddHours(10))).Result);
            PatientApptBLL overlapping = Appointment(day.AddHours(9.5), day.AddHours(10.5));

            SchedulingOutcome first = Book(overlapping);

            Assert.Equal(SchedulingResult.NeedsConfirmation, first.Result);
            Assert.Equal(SchedulingExceptionLevel.Warning, Assert.Single(first.SchedulingExceptions, e => e.Message.Contains("already booked")).Level);
            // A warning stops the save: the appointment still has no id after the first call.
            Assert.Null(overlapping.AppointmentId);

            // The hash of the first call's exceptions confirms exactly those warnings. The same
            // appointment object goes in again and gets its id this time.
            SchedulingOutcome confirmed = Book(overlapping, SchedulingExceptionHasher.Hash(first.SchedulingExceptions));

            Assert.Equal(SchedulingResult.Success, confirmed.Result);
            Assert.NotNull(clinic.Finder.SafeLoad<PatientApptBLL>(overlapping.AppointmentId.Value));
        }

        [Fact]
        public void New_OnAHoliday_NeedsConfirmation()
        {
            var holiday = clinic.Factory.Create<HolidayBLL>();
            holiday.Name = "Test holiday";
            holiday.HolidayDate = day;
            holiday.Save();
            PatientApptBLL appt = Appointment(day.AddHours(9), day.AddHours(9.5));

            SchedulingOutcome outcome = Book(appt);

            Assert.Equal(SchedulingResult.NeedsConfirmation, outcome.Result);
            // Single shows the holiday is the only exception raised for a slot that is otherwise
            // free.
            Assert.Contains("holiday", Assert.Single(outcome.SchedulingExceptions).Message);
            Assert.Null(appt.AppointmentId);
        }

        [Fact]
        public void New_EndingBeforeItStarts_IsASchedulingErrorEvenWhenConfirmed()
        {
            // End before start: 10:00 to 9:00, so Length comes out as -60.
            PatientApptBLL appt = Appointment(day.AddHours(10), day.AddHours(9));

            SchedulingOutcome first = Book(appt);
            // Even the hash of the returned exceptions does not let the booking through, unlike
            // the warning case.
            SchedulingOutcome confirmed = Book(appt, SchedulingExceptionHasher.Hash(first.SchedulingExceptions));

            Assert.Equal(SchedulingResult.SchedulingError, first.Result);
            Assert.Equal(SchedulingResult.SchedulingError, confirmed.Result);
            Assert.Null(appt.AppointmentId);
        }
    }
}
