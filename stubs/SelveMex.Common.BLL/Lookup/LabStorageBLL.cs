// Stand-in for the framework's lab storage record (LAB_STORAGE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "LAB_STORAGE", FriendlyName = "Lab Storage")]
    public class LabStorageBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_STORAGE_ID", Label = "Lab Storage ID")] public int? LabStorageId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
    }
}
