// Stand-in for the framework's radiology result record (RADIOLOGY_RESULT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "RADIOLOGY_RESULT", FriendlyName = "Radiology Result")]
    public class RadiologyResultBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RADIOLOGY_RESULT_ID", Label = "Radiology Results ID")] public int? RadiologyResultId { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Label = "Published To Portal")] public bool? PublishedToPortal { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_ID", Required = true, Label = "Radiology Order")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "ORDER_NOTE", Label = "Results")] public string OrderNote { get; set; }
        [PropertyDescription(FieldName = "RAD_RESULT_STATUS", MaxLength = 20, Label = "Result Status")] public string RadResultStatus { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Required = true, Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "OTHER_DATA", Label = "Other Data")] public byte[] OtherData { get; set; }
        [PropertyDescription(FieldName = "OTHER_DATA_TYPE", Label = "Other Data Type")] public LabResultOtherDataType? OtherDataType { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_TASK_ID", Label = "Interface Task ID")] public int? InterfaceTaskId { get; set; }
        [PropertyDescription(FieldName = "DO_NOT_PUBLISH_REASON", MaxLength = 250, Label = "Do Not Publish Reason")] public string DoNotPublishReason { get; set; }
    }
}
