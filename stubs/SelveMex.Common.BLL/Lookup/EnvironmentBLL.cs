// Stand-in for the framework's environment record (ENVIRONMENT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ENVIRONMENT", FriendlyName = "Environment")]
    public class EnvironmentBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENVIRONMENT_ID", Label = "Environment Id")] public int? EnvironmentId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
