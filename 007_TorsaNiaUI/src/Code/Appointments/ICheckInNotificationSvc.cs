/*
 * Check-in notification service contract: Start is awaited to begin, Stop ends it.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Appointments
{
	 public interface ICheckInNotificationSvc
   {
    Task Start();
    void Stop();
   }
}
