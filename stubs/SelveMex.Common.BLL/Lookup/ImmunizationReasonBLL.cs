// Stand-in for the framework's immunization reason record (IMMUNIZATION_REASON).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "IMMUNIZATION_REASON", FriendlyName = "Immunization Reason")]
    public class ImmunizationReasonBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_REASON_ID", Label = "Immunization Reason ID")] public int? ImmunizationReasonId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 30, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
