// Stand-in for the framework's immunization modifier record (IMMUNIZATION_MODIFIER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "IMMUNIZATION_MODIFIER", FriendlyName = "Immunization Modifier")]
    public partial class ImmunizationModifierBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_MODIFIER_ID", Label = "Immunization Modifier ID")] public int? ImmunizationModifierId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_ID", Required = true, Label = "Immunization ID")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 2, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
    }
}
