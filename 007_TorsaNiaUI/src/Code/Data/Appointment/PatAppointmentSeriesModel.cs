/*
 * Patient appointment series model; adds nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.Appointment
{
    public class PatAppointmentSeriesModel : PatAppointmentSeriesModelBase
    {
        public PatAppointmentSeriesModel() { }
    }
}
