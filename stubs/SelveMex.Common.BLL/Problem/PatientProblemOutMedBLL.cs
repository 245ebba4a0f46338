// Stand-in for the framework's patient problem out med record (PATIENT_PROBLEM_OUT_MED).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_PROBLEM_OUT_MED", FriendlyName = "Patient Problem Out Med")]
    public partial class PatientProblemOutMedBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_OUT_MED_ID")] public int? PatientProblemOutMedId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ID")] public int? PatientProblemId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_OUTSIDE_MEDICATION_ID")] public int? PatientOutsideMedicationId { get; set; }
    }
}
