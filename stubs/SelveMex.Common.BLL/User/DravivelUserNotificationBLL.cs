// Stand-in for the framework's dravivel user notification record (DRAVIVEL_USER_NOTIFICATION).
using System.Collections.Generic;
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

        /// <summary>The resources (division accesses) whose patients' check-ins the user is told about.</summary>
        public static List<DravivelUserNotificationBLL> GetUsersNotifications(TransBLL trans, IEntityFinder finder, int dravivelUserId) =>
            Search<DravivelUserNotificationBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId) });
    }
}
