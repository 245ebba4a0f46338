
/*
 * Appointment tag model; only an empty constructor is declared here.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AppointmentTagModel : AppointmentTagModelBase
{
    public AppointmentTagModel()
    {
    }
}
