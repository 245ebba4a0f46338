/*
 * Search arguments for group appointments; adds nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.Appointment
{
    public class GroupApptSearchArgsModel : GroupAppointmentSeriesModelBase
    {
        public GroupApptSearchArgsModel()
        {
        }
    }
}
