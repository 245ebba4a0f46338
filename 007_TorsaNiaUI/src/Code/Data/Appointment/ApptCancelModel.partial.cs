/*
 * Regular cancel request for AppointmentRepo.Cancel, adding only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptCancelModel : ApptCancelModelBase
{
    public ApptCancelModel()
    {
    }
}
