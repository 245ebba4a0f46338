// Stand-in for the framework's img access record (IMG_ACCESS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ImageIndexing
{
    [ClassDescription(TableName = "IMG_ACCESS", FriendlyName = "Img Access")]
    public class ImgAccessBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMG_ACCESS_ID", Label = "Image Access ID")] public int? ImgAccessId { get; set; }
        [PropertyDescription(FieldName = "IMG_ROLE_ID", Required = true, Label = "Image Role")] public int? ImgRoleId { get; set; }
        [PropertyDescription(FieldName = "IMG_TYPE_ID", Required = true, Label = "Image Type")] public int? ImgTypeId { get; set; }
        [PropertyDescription(FieldName = "ADD_IMAGE", Required = true, Label = "Add")] public bool? AddImage { get; set; } = false;
        [PropertyDescription(FieldName = "EDIT_IMAGE", Required = true, Label = "Edit")] public bool? EditImage { get; set; } = false;
        [PropertyDescription(FieldName = "DELETE_IMAGE", Required = true, Label = "Delete")] public bool? DeleteImage { get; set; } = false;
        [PropertyDescription(FieldName = "PRINT_IMAGE", Required = true, Label = "Print")] public bool? PrintImage { get; set; } = false;
    }
}
