// Stand-in for the framework's img role record (IMG_ROLE).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ImageIndexing
{
    [ClassDescription(TableName = "IMG_ROLE", FriendlyName = "Img Role")]
    public class ImgRoleBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMG_ROLE_ID", Label = "Image Role Id")] public int? ImgRoleId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        public BindingListCachedDelete<ImgRoleUserBLL> AllImageRoleUsers => Children<ImgRoleUserBLL>("IMG_ROLE_ID");
        public BindingListCachedDelete<ImgAccessBLL> AllImageAccesses => Children<ImgAccessBLL>("IMG_ROLE_ID");
    }
}
