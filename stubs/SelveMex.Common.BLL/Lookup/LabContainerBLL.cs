// Stand-in for the framework's lab container record (LAB_CONTAINER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "LAB_CONTAINER", FriendlyName = "Lab Container")]
    public class LabContainerBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_CONTAINER_ID", Label = "Lab Container ID")] public int? LabContainerId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
