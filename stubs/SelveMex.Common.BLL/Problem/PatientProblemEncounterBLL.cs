// Stand-in for the framework's patient problem encounter record (PATIENT_PROBLEM_ENCOUNTER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_PROBLEM_ENCOUNTER", FriendlyName = "Patient Problem Encounter")]
    public partial class PatientProblemEncounterBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ENCOUNTER_ID")] public int? PatientProblemEncounterId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PROBLEM_ID")] public int? PatientProblemId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
    }
}
