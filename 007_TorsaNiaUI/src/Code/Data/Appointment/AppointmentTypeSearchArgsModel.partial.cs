/*
 * Search args for AppointmentTypeRepo.GetAppointmentTypes, adding only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AppointmentTypeSearchArgsModel : AppointmentTypeSearchArgsModelBase
{
    public AppointmentTypeSearchArgsModel()
    {
    }
}
