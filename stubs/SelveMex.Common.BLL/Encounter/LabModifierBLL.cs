// Stand-in for the framework's lab modifier record (LAB_MODIFIER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "LAB_MODIFIER", FriendlyName = "Lab Modifier")]
    public partial class LabModifierBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_MODIFIER_ID", Label = "Lab Modifier ID")] public int? LabModifierId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID", Required = true, Label = "Lab ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 2, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
    }
}
