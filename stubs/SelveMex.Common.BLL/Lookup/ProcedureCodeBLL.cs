// Stand-in for the framework's procedure code record (CLINICAL_CODE rows of TYPE_DISCRIM ProcedureCodeBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CLINICAL_CODE", FriendlyName = "Procedure Code", TypeDiscrim = "ProcedureCodeBLL")]
    public partial class ProcedureCodeBLL : ClinicalCodeBLL
    {
        [PropertyDescription(FieldName = "INCLUDE_IN_LOCAL_INVENTORY")] public bool? IncludeInLocalInventory { get; set; }
    }
}
