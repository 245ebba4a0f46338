// Stand-in for the framework's img type record (IMG_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ImageIndexing
{
    [ClassDescription(TableName = "IMG_TYPE", FriendlyName = "Img Type")]
    public class ImgTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMG_TYPE_ID", Label = "Image Type ID")] public int? ImgTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
