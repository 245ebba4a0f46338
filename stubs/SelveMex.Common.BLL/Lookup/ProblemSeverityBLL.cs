// Stand-in for the framework's problem severity record (PROBLEM_SEVERITY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PROBLEM_SEVERITY", FriendlyName = "Problem Severity")]
    public class ProblemSeverityBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROBLEM_SEVERITY_ID", Label = "Problem Severity ID")] public int? ProblemSeverityId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
