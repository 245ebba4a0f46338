// Stand-in for the framework's academic school record (ACADEMIC_SCHOOL).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ACADEMIC_SCHOOL", FriendlyName = "Academic School")]
    public class AcademicSchoolBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ACADEMIC_SCHOOL_ID", Label = "Academic School ID")] public int? AcademicSchoolId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 20, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
