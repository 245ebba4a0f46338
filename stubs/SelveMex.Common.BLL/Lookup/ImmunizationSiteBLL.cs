// Stand-in for the framework's immunization site record (IMMUNIZATION_SITE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "IMMUNIZATION_SITE", FriendlyName = "Immunization Site")]
    public class ImmunizationSiteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_SITE_ID", Label = "Immunization Site ID")] public int? ImmunizationSiteId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 30, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 20, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
