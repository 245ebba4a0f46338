// Stand-in for the framework's lab specimen type record (LAB_SPECIMEN_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "LAB_SPECIMEN_TYPE", FriendlyName = "Lab Specimen Type")]
    public class LabSpecimenTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_SPECIMEN_TYPE_ID", Label = "Lab Specimen Type ID")] public int? LabSpecimenTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
