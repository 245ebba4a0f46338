/*
 * Defines the contract shared by appointment models, adding an id, start date, recurrence, series
 * flags and change source to IEntityModelBase.
 */
using System;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAppointmentModel : IEntityModelBase
{
    int? AppointmentId { get; set; }
    /// <summary>
    /// Only a getter is required, so implementers may compute this value.
    /// </summary>
    bool IsPartOfASeries { get;}
    DateTime? StartDate { get; set; }
    RecurrencePatternModel RecurrencePattern { get; set; }
    int ScheduleExceptionsHash { get; set; }
    bool AffectsRestOfSeries { get; set; }
    AppointmentChangeSource? ChangeSource { get; set; }
}
