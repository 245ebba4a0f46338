// Stand-in for the framework's patient problem medication record (PATIENT_PROBLEM_MEDICATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_PROBLEM_MEDICATION", FriendlyName = "Patient Problem Medication")]
    public partial class PatientProblemMedicationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_MEDICATION_ID")] public int? PatientProblemMedicationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ID")] public int? PatientProblemId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_ID")] public int? MedicationId { get; set; }
    }
}
