// Stand-in for the framework's imm titer record (IMM_TITER).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TITER", FriendlyName = "Imm Titer")]
    public class ImmTiterBLL : EntityBase, Patient.IPatientEntity
    {
        [PropertyDescription(FieldName = "IMM_TITER_ID", Label = "Imm Titer ID")] public int? ImmTiterId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "TARGET_DISEASE", Required = true, Label = "Titer Type")] public ImmDisease? TargetDisease { get; set; }
        [PropertyDescription(FieldName = "TITER_DATE", Required = true, Label = "Titer Date")] public DateTime? TiterDate { get; set; }
        [PropertyDescription(FieldName = "TITER_RESULT", Required = true, Label = "Titer Result")] public TiterResult? TiterResult { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}
