/*
 * Creates, changes, cancels and deletes appointments and their recurrence. Every call takes a
 * nullable previous hash and returns a SchedulingOutcome, and several take a flag saying whether
 * the rest of the series is affected.
 */
using SelveMex.Common.BLL.Appointment;

namespace TorsaNia.Common.BLL.Scheduling
{
    public interface ISchedulingService
    {
        SchedulingOutcome New(AppointmentBLL appt, int? prevHash, RecurrencePattern recurrence);
        SchedulingOutcome Change(AppointmentBLL appt, int? prevHash, bool affectsRestOfSeries, AppointmentChangeSource changeSource);
        SchedulingOutcome Cancel(int appointmentId, int? cancellationReasonId, bool affectsRestOfSeries, int? prevHash);
        SchedulingOutcome UndoCancel(int appointmentId, bool affectsRestOfSeries, int? prevHash);
        SchedulingOutcome UndoBump(int appointmentId, int? prevHash);
        /// <summary>
        /// Unlike Cancel, this takes a cancel type and an optional divAccessId instead of a reason
        /// id or a series flag.
        /// </summary>
        SchedulingOutcome CancelAdmin(int appointmentId, int? divAccessId, AdminApptCancelType cancelType, int? prevHash);
        SchedulingOutcome Delete(AppointmentBLL appt, bool deleteSeries, int? prevHash);
        SchedulingOutcome ChangeRecurrence(AppointmentBLL appt, RecurrencePattern recurrence, int? prevHash);
        SchedulingOutcome RemoveRecurrence(AppointmentBLL startingAppt, int? prevHash);
    }
}
