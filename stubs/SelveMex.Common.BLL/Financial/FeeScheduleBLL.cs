// Stand-in for the framework's fee schedule record (FEE_SCHEDULE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Financial
{
    [ClassDescription(TableName = "FEE_SCHEDULE", FriendlyName = "Fee Schedule")]
    public class FeeScheduleBLL : EntityBase
    {
        [PropertyDescription(FieldName = "FEE_SCHEDULE_ID", Label = "Fee Schedule")] public int? FeeScheduleId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Note")] public string Description { get; set; }
        [PropertyDescription(FieldName = "PARENT_FEE_SCHEDULE_ID", Label = "Default Fee Schedule")] public int? ParentFeeScheduleId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
