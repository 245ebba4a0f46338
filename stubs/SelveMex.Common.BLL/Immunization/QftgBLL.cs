// Stand-in for the framework's qftg record (IMM_TB_INFO rows of TYPE_DISCRIM QftgBLL).
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "Qftg", TypeDiscrim = "QftgBLL")]
    public class QftgBLL : ImmTBInfoBLL
    {
        [PropertyDescription(FieldName = "TEST_DATE", Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "QFT_RESULT", Label = "QFT-G Result")] public QFTGResult? QftResult { get; set; }

        protected override string ResultText => QftResult.HasValue ? EnumDescConverter.GetEnumDescription(QftResult.Value) : null;
    }
}
