// Stand-in for the framework's procedure modifier record (PROCEDURE_MODIFIER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "PROCEDURE_MODIFIER", FriendlyName = "Procedure Modifier")]
    public partial class ProcedureModifierBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROCEDURE_MODIFIER_ID", Label = "Procedure Modifier ID")] public int? ProcedureModifierId { get; set; }
        [PropertyDescription(FieldName = "PROCEDURE_ID", Required = true, Label = "Procedure ID")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 2, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
    }
}
