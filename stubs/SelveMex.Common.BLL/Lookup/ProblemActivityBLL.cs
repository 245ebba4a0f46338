// Stand-in for the framework's problem activity record (PROBLEM_ACTIVITY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PROBLEM_ACTIVITY", FriendlyName = "Problem Activity")]
    public class ProblemActivityBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROBLEM_ACTIVITY_ID", Label = "Problem Activity ID")] public int? ProblemActivityId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
