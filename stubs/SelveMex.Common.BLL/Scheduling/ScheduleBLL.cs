// Stand-in for the framework's schedule record (SCHEDULE).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Scheduling
{
    [ClassDescription(TableName = "SCHEDULE", FriendlyName = "Schedule")]
    public partial class ScheduleBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SCHEDULE_ID", Label = "Schedule ID")] public int? ScheduleId { get; set; }
        [PropertyDescription(FieldName = "DAY", Required = true, Label = "Day")] public DateTime? Day { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ACCESS_ID", Required = true, Label = "Division Access ID")] public int? DivisionAccessId { get; set; }
        [PropertyDescription(FieldName = "NOTE", MaxLength = 500, Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "SOURCE_TEMPLATE", MaxLength = 111, Label = "Source Template")] public string SourceTemplate { get; set; }
        [PropertyDescription(FieldName = "SLOT_STORAGE")] public byte[] SlotStorage { get; set; }
    }
}
