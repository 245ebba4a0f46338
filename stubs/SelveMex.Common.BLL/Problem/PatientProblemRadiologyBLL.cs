// Stand-in for the framework's patient problem radiology record (PATIENT_PROBLEM_RADIOLOGY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_PROBLEM_RADIOLOGY", FriendlyName = "Patient Problem Radiology")]
    public partial class PatientProblemRadiologyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_RADIOLOGY_ID")] public int? PatientProblemRadiologyId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ID")] public int? PatientProblemId { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID")] public int? RadiologyId { get; set; }
    }
}
