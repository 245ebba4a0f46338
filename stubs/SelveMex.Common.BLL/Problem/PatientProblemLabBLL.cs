// Stand-in for the framework's patient problem lab record (PATIENT_PROBLEM_LAB).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_PROBLEM_LAB", FriendlyName = "Patient Problem Lab")]
    public partial class PatientProblemLabBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_LAB_ID")] public int? PatientProblemLabId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ID")] public int? PatientProblemId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID")] public int? LabId { get; set; }
    }
}
