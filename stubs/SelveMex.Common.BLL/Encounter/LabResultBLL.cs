// Stand-in for the framework's lab result record (LAB_RESULT).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "LAB_RESULT", FriendlyName = "Lab Result")]
    public class LabResultBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_RESULT_ID", Label = "Lab Result ID")] public int? LabResultId { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Label = "Published To Portal")] public bool? PublishedToPortal { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS_TEXT", Label = "Sign Off Status")] public string SignOffStatusText { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL_TEXT", Label = "Published To Portal")] public string PublishedToPortalText { get; set; }
        [PropertyDescription(FieldName = "LAB_ID", Required = true, Label = "Lab ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "LAB_RESULT_STATUS", MaxLength = 20, Label = "Lab Result Status")] public string LabResultStatus { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "ORDER_NOTE", Label = "Result Note")] public string OrderNote { get; set; }
        [PropertyDescription(FieldName = "OTHER_DATA_TYPE", Label = "Other Data Type")] public LabResultOtherDataType? OtherDataType { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_TASK_ID", Label = "Interface Task ID")] public int? InterfaceTaskId { get; set; }
        [PropertyDescription(FieldName = "LAB_ADDRESS", Label = "Lab Address")] public string LabAddress { get; set; }
        [PropertyDescription(FieldName = "DO_NOT_PUBLISH_REASON", MaxLength = 250, Label = "Do Not Publish Reason")] public string DoNotPublishReason { get; set; }
        [PropertyDescription(FieldName = "OTHER_DATA")] public string OtherData { get; set; }
        public BindingListCachedDelete<LabResultDetailBLL> AllLabResultDetails => Children<LabResultDetailBLL>("LAB_RESULT_ID");

        /// <summary>Whether the result came in through a lab interface (it has the interface task that brought it).</summary>
        public bool IsFromInterface() => InterfaceTaskId != null;
    }
}
