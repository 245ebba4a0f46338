/*
 * Check-in notification repository under "CheckinNotification". Get fetches the notifications
 * matching an argument object, and Enabled asks the service for a single bool.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;
public class CheckInNotificationRepo : RepoBase, ICheckInNotificationRepo
{
    private readonly RepoUtil repoUtil;
    public CheckInNotificationRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "CheckinNotification";
    }

    public Task<RepoServiceResult<List<CheckInNotificationModel>>> Get(CheckInNotificationArgModel notificationArg)
    {
        var requestOptions = new RepoOptions();
        // Notifications are suppressed for this call only; Enabled uses repoUtil's default
        // options.
        requestOptions.SkipNotification = true;
        return repoUtil.Get<List<CheckInNotificationModel>, CheckInNotificationArgModel>(ServiceEndpoint, notificationArg, requestOptions);
    }

    public Task<RepoServiceResult<SingleValueResponse<bool>>> Enabled()
    {
        var endpoint = $"{ServiceEndpoint}/Enabled";
        return repoUtil.Get<SingleValueResponse<bool>>(endpoint);
    }
}
