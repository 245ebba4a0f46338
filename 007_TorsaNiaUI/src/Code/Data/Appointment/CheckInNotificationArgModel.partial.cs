
/*
 * Argument object for CheckInNotificationRepo.Get, with only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class CheckInNotificationArgModel : CheckInNotificationArgModelBase
{
    public CheckInNotificationArgModel()
    {
    }
}
