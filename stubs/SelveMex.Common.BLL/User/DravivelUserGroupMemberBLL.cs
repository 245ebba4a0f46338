// Stand-in for the framework's dravivel user group member record (DRAVIVEL_USER_GROUP_MEMBER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_USER_GROUP_MEMBER", FriendlyName = "Dravivel User Group Member")]
    public class DravivelUserGroupMemberBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_GROUP_MEMBER_ID", Label = "Dravivel User Group Member ID")] public int? DravivelUserGroupMemberId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_GROUP_ID", Required = true, Label = "Group")] public int? DravivelUserGroupId { get; set; }
        [PropertyDescription(FieldName = "MEMBER_DRAVIVEL_USER_ID", Required = true, Label = "Member")] public int? MemberDravivelUserId { get; set; }
    }
}
