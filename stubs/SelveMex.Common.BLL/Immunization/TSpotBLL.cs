// Stand-in for the framework's t spot record (IMM_TB_INFO rows of TYPE_DISCRIM TSpotBLL).
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "T Spot", TypeDiscrim = "TSpotBLL")]
    public class TSpotBLL : ImmTBInfoBLL
    {
        [PropertyDescription(FieldName = "TEST_DATE", Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "TSPOT_RESULT", Label = "T-Spot Result")] public TSpotResult? TspotResult { get; set; }

        protected override string ResultText => TspotResult.HasValue ? EnumDescConverter.GetEnumDescription(TspotResult.Value) : null;
    }
}
