// Stand-in for the framework's mtb rif record (IMM_TB_INFO rows of TYPE_DISCRIM MtbRifBLL).
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "Mtb Rif", TypeDiscrim = "MtbRifBLL")]
    public class MtbRifBLL : ImmTBInfoBLL
    {
        [PropertyDescription(FieldName = "TEST_DATE", Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "MTBRIF_RESULT", Label = "MTB/RIF Result")] public MTBRIFResult? MtbrifResult { get; set; }

        protected override string ResultText => MtbrifResult.HasValue ? EnumDescConverter.GetEnumDescription(MtbrifResult.Value) : null;
    }
}
