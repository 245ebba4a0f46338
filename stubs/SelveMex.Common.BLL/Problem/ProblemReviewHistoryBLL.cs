// Stand-in for the framework's problem review history record (PROBLEM_REVIEW_HISTORY).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PROBLEM_REVIEW_HISTORY", FriendlyName = "Problem Review History")]
    public class ProblemReviewHistoryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROBLEM_REVIEW_HISTORY_ID")] public int? ProblemReviewHistoryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "REVIEWER_ID")] public int? ReviewerId { get; set; }
        [PropertyDescription(FieldName = "REVIEW_DATE")] public DateTime? ReviewDate { get; set; }
        [PropertyDescription(FieldName = "PROBLEM_REVIEW_TYPE")] public ProblemReviewType? ProblemReviewType { get; set; }
    }
}
