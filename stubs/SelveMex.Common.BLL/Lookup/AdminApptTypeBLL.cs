// Stand-in for the framework's admin appt type record (ADMIN_APPT_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ADMIN_APPT_TYPE", FriendlyName = "Admin Appt Type")]
    public class AdminApptTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ADMIN_APPT_TYPE_ID", Label = "Admin Appt Type Id")] public int? AdminApptTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "LENGTH", Required = true, Label = "Length")] public int? Length { get; set; }
        [PropertyDescription(FieldName = "COLOR", Label = "Color")] public int? Color { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
