// Stand-in for the framework's radiology code record (CLINICAL_CODE rows of TYPE_DISCRIM RadiologyCodeBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CLINICAL_CODE", FriendlyName = "Radiology Code", TypeDiscrim = "RadiologyCodeBLL")]
    public class RadiologyCodeBLL : ClinicalCodeBLL
    {
    }
}
