// Stand-in for the framework's imm exemption record (IMM_EXEMPTION).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_EXEMPTION", FriendlyName = "Imm Exemption")]
    public class ImmExemptionBLL : EntityBase, Patient.IPatientEntity
    {
        [PropertyDescription(FieldName = "IMM_EXEMPTION_ID", Label = "Imm Exemption ID")] public int? ImmExemptionId { get; set; }
        [PropertyDescription(FieldName = "GLOBAL", Required = true, Label = "Global")] public bool? Global { get; set; }
        [PropertyDescription(FieldName = "TARGET_DISEASE", Label = "Target Disease")] public ImmDisease? TargetDisease { get; set; }
        [PropertyDescription(FieldName = "IMM_EXEMPTION_REASON_ID", Required = true, Label = "Exemption Reason")] public int? ImmExemptionReasonId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "STOP_DATE", Label = "Stop Date")] public DateTime? StopDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }

        /// <summary>The exemption as the immunization list describes it: from all vaccines, or the disease's.</summary>
        public string AdditionalText => "Exemption: " + (Global == true ? "All" : TargetDisease.HasValue ? EnumDescConverter.GetEnumDescription(TargetDisease.Value) : "");
    }
}
