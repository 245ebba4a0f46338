// Stand-in for the framework's img role user record (IMG_ROLE_USER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ImageIndexing
{
    [ClassDescription(TableName = "IMG_ROLE_USER", FriendlyName = "Img Role User")]
    public class ImgRoleUserBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMG_ROLE_USER_ID", Label = "User Roles")] public int? ImgRoleUserId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Required = true, Label = "User")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "IMG_ROLE_ID", Required = true, Label = "Role")] public int? ImgRoleId { get; set; }
    }
}
