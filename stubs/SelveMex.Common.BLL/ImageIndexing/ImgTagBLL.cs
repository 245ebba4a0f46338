// Stand-in for the framework's img tag record (IMG_TAG).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ImageIndexing
{
    [ClassDescription(TableName = "IMG_TAG", FriendlyName = "Img Tag")]
    public class ImgTagBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMG_TAG_ID", Label = "Image Tag ID")] public int? ImgTagId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "IMG_TYPE_ID", Required = true, Label = "Image Type")] public int? ImgTypeId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Required = true, Label = "Published To Portal")] public bool? PublishedToPortal { get; set; }
    }
}
