// Stand-in for the framework's chest x ray record (IMM_TB_INFO rows of TYPE_DISCRIM ChestXRayBLL).
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "Chest X Ray", TypeDiscrim = "ChestXRayBLL")]
    public class ChestXRayBLL : ImmTBInfoBLL
    {
        [PropertyDescription(FieldName = "TEST_DATE", Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "CHEST_XRAY_RESULT", Label = "Chest Xray Result")] public ChestXrayResult? ChestXrayResult { get; set; }

        protected override string ResultText => ChestXrayResult.HasValue ? EnumDescConverter.GetEnumDescription(ChestXrayResult.Value) : null;
    }
}
