/*
 * Admin appointment model whose constructor presets an active status and a main-application
 * scheduling source. It exposes its admin type model and reports series membership from
 * AppointmentSeriesId.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public sealed class AdminApptModel : AdminApptModelBase, IAppointmentModel
    {
        public AdminApptModel()
        {
            ApptStatus = AppointmentStatus.Active;
            SchedulingSource = UI.Code.Data.SchedulingSource.MainApplication;
        }

        public AdminApptTypeModel? AdminApptType { get; set; }
        public bool IsPartOfASeries => AppointmentSeriesId.HasValue;
    }
}
