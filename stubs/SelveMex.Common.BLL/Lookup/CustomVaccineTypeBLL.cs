// Stand-in for the framework's custom vaccine type record (CUSTOM_VACCINE_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CUSTOM_VACCINE_TYPE", FriendlyName = "Custom Vaccine Type")]
    public class CustomVaccineTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CUSTOM_VACCINE_TYPE_ID", Label = "Custom Vaccination Type ID")] public int? CustomVaccineTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "INCLUDE_IN_SERIES", Label = "Include In Series")] public bool? IncludeInSeries { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
