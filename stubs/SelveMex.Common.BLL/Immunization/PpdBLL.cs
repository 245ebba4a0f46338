// Stand-in for the framework's ppd record (IMM_TB_INFO rows of TYPE_DISCRIM PpdBLL).
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "Ppd", TypeDiscrim = "PpdBLL")]
    public class PpdBLL : ImmTBInfoBLL
    {
        [PropertyDescription(FieldName = "TEST_DATE", Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "TEST_TIME", Label = "Test Time")] public DateTime? TestTime { get; set; }
        [PropertyDescription(FieldName = "INDURATION", Label = "Induration")] public decimal? Induration { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "RESULT_TIME", Label = "Result Time")] public DateTime? ResultTime { get; set; }
        [PropertyDescription(FieldName = "PPD_RESULT", Label = "PPD Result")] public PPDResult? PpdResult { get; set; }
        [PropertyDescription(FieldName = "READ_BY", Label = "Read By ID")] public int? ReadBy { get; set; }
        [PropertyDescription(FieldName = "READ_BY_NAME", Label = "Read By")] public string ReadByName { get; set; }
        [PropertyDescription(FieldName = "STEP_NUMBER", Label = "Step Number")] public int? StepNumber { get; set; }

        protected override string ResultText =>
            (PpdResult.HasValue ? EnumDescConverter.GetEnumDescription(PpdResult.Value) : "") + (Induration.HasValue ? " (" + Induration.Value.ToString("0.#") + " mm)" : "");
    }
}
