// Stand-in for the framework's cancellation reason record (CANCELLATION_REASON).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CANCELLATION_REASON", FriendlyName = "Cancellation Reason")]
    public class CancellationReasonBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CANCELLATION_REASON_ID", Label = "Cancellation Reason ID")] public int? CancellationReasonId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
