/*
 * Check-in notification row, returned in lists by CheckInNotificationRepo.Get.
 */
namespace TorsaNia.UI.Code.Data.Appointment;
public class CheckInNotificationModel : CheckInNotificationModelBase
{
    public CheckInNotificationModel() { }
}
