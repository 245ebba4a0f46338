// Stand-in for the framework's slot type record (SLOT_TYPE).
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Scheduling
{
    [ClassDescription(TableName = "SLOT_TYPE", FriendlyName = "Slot Type")]
    public class SlotTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SLOT_TYPE_ID", Label = "Slot Type ID")] public int? SlotTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 20, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "COLOR", Required = true, Label = "Color")] public int? Color { get; set; }
        [PropertyDescription(FieldName = "SCHEDULABLE", Required = true, Label = "Schedulable")] public bool? Schedulable { get; set; }
        [PropertyDescription(FieldName = "UNALLOCATED_SLOT", Label = "Unallocated Slot")] public bool? UnallocatedSlot { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "INCLUDE_IN_FREE_TIME_CALC", Required = true, Label = "Include in Free Time Calculation")] public bool? IncludeInFreeTimeCalc { get; set; }
        [PropertyDescription(FieldName = "INCLUDE_IN_WEB_SCHEDULING", Required = true, Label = "Include In Web Scheduling")] public bool? IncludeInWebScheduling { get; set; }
        [PropertyDescription(FieldName = "WEB_SCHEDULING_APPT_LENGTHS", Label = "Web Scheduling Appointment Lengths")] public byte[] WebSchedulingApptLengths { get; set; }

        /// <summary>The appointment lengths (minutes) web scheduling offers in the slot, kept as "15,30" text.</summary>
        public IEnumerable<int> AllowableWebSchedulingApptLengths =>
            WebSchedulingApptLengths == null || WebSchedulingApptLengths.Length == 0
                ? new int[0]
                : System.Text.Encoding.UTF8.GetString(WebSchedulingApptLengths).Split(',').Select(int.Parse);

        public void ReplaceAllowableWebApptLength(IEnumerable<int> lengths)
        {
            WebSchedulingApptLengths = System.Text.Encoding.UTF8.GetBytes(string.Join(",", lengths.Distinct().OrderBy(l => l)));
        }
    }
}
