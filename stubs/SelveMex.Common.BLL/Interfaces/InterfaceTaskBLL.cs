// Stand-in for the framework's interface task record (INTERFACE_TASK).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL
{
    /// <summary>An interface task, whatever the interface (the name callers load it by).</summary>
    [ClassDescription(TableName = "INTERFACE_TASK", FriendlyName = "Interface Task")]
    public class InterfaceTaskBLLBase : EntityBase
    {
        [PropertyDescription(FieldName = "INTERFACE_TASK_ID")] public int? InterfaceTaskId { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID")] public int? InterfaceId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "PAYLOAD")] public string Payload { get; set; }
        [PropertyDescription(FieldName = "SEND_DATE")] public DateTime? SendDate { get; set; }
    }
}

namespace SelveMex.Common.BLL.Interfaces
{
    [ClassDescription(TableName = "INTERFACE_TASK", FriendlyName = "Interface Task")]
    public class InterfaceTaskBLL : InterfaceTaskBLLBase
    {
    }
}
