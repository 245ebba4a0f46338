// Stand-in for the framework's academic division record (ACADEMIC_DIVISION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ACADEMIC_DIVISION", FriendlyName = "Academic Division")]
    public class AcademicDivisionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ACADEMIC_DIVISION_ID", Label = "Academic Division ID")] public int? AcademicDivisionId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
