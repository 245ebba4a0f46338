// Stand-in for the framework's lab interface task record (INTERFACE_TASK).
using System;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Interfaces.Transform.Lab
{
    [ClassDescription(TableName = "INTERFACE_TASK", FriendlyName = "Lab Interface Task")]
    public class LabInterfaceTaskBLL : InterfaceTaskBLL
    {
        [PropertyDescription(FieldName = "REQ_PRINTED_BY")] public int? ReqPrintedBy { get; set; }
        [PropertyDescription(FieldName = "REQ_PRINTED_DATE")] public DateTime? ReqPrintedDate { get; set; }
    }
}
