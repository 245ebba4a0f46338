/*
 * Appointment model with UI-side series and recurrence state; IsPartOfASeries is true exactly when
 * AppointmentSeriesId has a value.
 */
namespace TorsaNia.UI.Code.Data.Appointment
{
    public class AppointmentModel : AppointmentModelBase, IAppointmentModel
    {
        public bool IsPartOfASeries => AppointmentSeriesId.HasValue;

        public int ScheduleExceptionsHash { get; set; }

        public bool AffectsRestOfSeries { get; set; }

        public AppointmentChangeSource? ChangeSource { get; set; }

        public RecurrencePatternModel? RecurrencePattern { get; set; }
    }
}
