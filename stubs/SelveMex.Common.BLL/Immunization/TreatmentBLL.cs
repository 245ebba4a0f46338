// Stand-in for the framework's treatment record (IMM_TB_INFO rows of TYPE_DISCRIM TreatmentBLL).
using System;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "Treatment", TypeDiscrim = "TreatmentBLL")]
    public class TreatmentBLL : ImmTBInfoBLL
    {
        [PropertyDescription(FieldName = "INH_COMPLETION_DATE", Label = "Treatment End Date")] public DateTime? InhCompletionDate { get; set; }
    }
}
