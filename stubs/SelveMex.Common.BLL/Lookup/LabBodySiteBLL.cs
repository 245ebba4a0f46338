// Stand-in for the framework's lab body site record (LAB_BODY_SITE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "LAB_BODY_SITE", FriendlyName = "Lab Body Site")]
    public class LabBodySiteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_BODY_SITE_ID", Label = "Lab Body Site ID")] public int? LabBodySiteId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
