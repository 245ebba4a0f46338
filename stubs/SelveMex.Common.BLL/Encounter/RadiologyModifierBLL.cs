// Stand-in for the framework's radiology modifier record (RADIOLOGY_MODIFIER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "RADIOLOGY_MODIFIER", FriendlyName = "Radiology Modifier")]
    public partial class RadiologyModifierBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RADIOLOGY_MODIFIER_ID", Label = "Radiology Modifier ID")] public int? RadiologyModifierId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID", Required = true, Label = "Radiology ID")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 2, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
    }
}
