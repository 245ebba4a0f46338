
/*
 * Admin cancel request passed to AppointmentRepo.Cancel; it adds only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AdminApptCancelModel : AdminApptCancelModelBase
{
    public AdminApptCancelModel()
    {
    }
}
