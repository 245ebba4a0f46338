// Stand-in for the framework's lab code record (CLINICAL_CODE rows of TYPE_DISCRIM LabCodeBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CLINICAL_CODE", FriendlyName = "Lab Code", TypeDiscrim = "LabCodeBLL")]
    public class LabCodeBLL : ClinicalCodeBLL
    {
    }
}
