// Stand-in for the framework's dravivel user notification record (DRAVIVEL_USER_NOTIFICATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_USER_NOTIFICATION", FriendlyName = "Dravivel User Notification")]
    public class DravivelUserNotificationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_NOTIFICATION_ID")] public int? DravivelUserNotificationId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "NOTIF_FOR_DIVISION_ACCESS_ID")] public int? NotifForDivisionAccessId { get; set; }
    }
}
