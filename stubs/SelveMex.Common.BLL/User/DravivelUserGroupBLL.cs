// Stand-in for the framework's dravivel user group record (DRAVIVEL_USER_GROUP).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_USER_GROUP", FriendlyName = "Dravivel User Group")]
    public class DravivelUserGroupBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_GROUP_ID", Label = "Dravivel User Group ID")] public int? DravivelUserGroupId { get; set; }
        [PropertyDescription(FieldName = "OWNER_DRAVIVEL_USER_ID", Required = true, Label = "Owner")] public int? OwnerDravivelUserId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "SHARED", Required = true, Label = "Shared")] public bool? Shared { get; set; }
        public BindingListCachedDelete<DravivelUserGroupMemberBLL> AllDravivelUserGroupMemembers => Children<DravivelUserGroupMemberBLL>("DRAVIVEL_USER_GROUP_ID");
    }
}
