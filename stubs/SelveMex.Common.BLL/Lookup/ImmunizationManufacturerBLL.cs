// Stand-in for the framework's immunization manufacturer record (IMMUNIZATION_MANUFACTURER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "IMMUNIZATION_MANUFACTURER", FriendlyName = "Immunization Manufacturer")]
    public class ImmunizationManufacturerBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_MANUFACTURER_ID", Label = "Immunization Manufacturer ID")] public int? ImmunizationManufacturerId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 20, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
