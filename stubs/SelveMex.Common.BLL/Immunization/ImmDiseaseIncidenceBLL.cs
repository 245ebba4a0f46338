// Stand-in for the framework's imm disease incidence record (IMM_DISEASE_INCIDENCE).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_DISEASE_INCIDENCE", FriendlyName = "Imm Disease Incidence")]
    public class ImmDiseaseIncidenceBLL : EntityBase, Patient.IPatientEntity
    {
        [PropertyDescription(FieldName = "IMM_DISEASE_INCIDENCE_ID", Label = "Imm Disease Incidence ID")] public int? ImmDiseaseIncidenceId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "TARGET_DISEASE", Required = true, Label = "Target Disease")] public ImmDisease? TargetDisease { get; set; }
        [PropertyDescription(FieldName = "INCIDENCE_DATE", Required = true, Label = "Incidence Date")] public DateTime? IncidenceDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}
