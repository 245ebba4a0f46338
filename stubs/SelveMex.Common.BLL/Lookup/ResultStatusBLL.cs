// Stand-in for the framework's result status record (RESULT_STATUS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "RESULT_STATUS", FriendlyName = "Result Status")]
    public class ResultStatusBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RESULT_STATUS_ID", Label = "Result Status ID")] public int? ResultStatusId { get; set; }
        [PropertyDescription(FieldName = "RESULT_STATUS_TYPE", Required = true, Label = "Result Status Type")] public ResultStatusType? ResultStatusType { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 20, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
