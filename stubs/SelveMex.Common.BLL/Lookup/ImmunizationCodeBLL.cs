// Stand-in for the framework's immunization code record (CLINICAL_CODE rows of TYPE_DISCRIM ImmunizationCodeBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CLINICAL_CODE", FriendlyName = "Immunization Code", TypeDiscrim = "ImmunizationCodeBLL")]
    public partial class ImmunizationCodeBLL : ClinicalCodeBLL
    {
        [PropertyDescription(FieldName = "INCLUDE_IN_LOCAL_INVENTORY")] public bool? IncludeInLocalInventory { get; set; }
    }
}
