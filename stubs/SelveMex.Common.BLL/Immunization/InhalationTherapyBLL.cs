// Stand-in for the framework's inhalation therapy record (IMM_TB_INFO rows of TYPE_DISCRIM InhalationTherapyBLL).
using System;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "Inhalation Therapy", TypeDiscrim = "InhalationTherapyBLL")]
    public class InhalationTherapyBLL : ImmTBInfoBLL
    {
        [PropertyDescription(FieldName = "INH_COMPLETION_DATE", Label = "INH End Date")] public DateTime? InhCompletionDate { get; set; }
    }
}
