// Stand-in for the framework's task tag division record (TASK_TAG_DIVISION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Task
{
    [ClassDescription(TableName = "TASK_TAG_DIVISION", FriendlyName = "Task Tag Division")]
    public class TaskTagDivisionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "TASK_TAG_DIVISION_ID")] public int? TaskTagDivisionId { get; set; }
        [PropertyDescription(FieldName = "TASK_TAG_ID")] public int? TaskTagId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID")] public int? DivisionId { get; set; }
    }
}
