// Stand-in for the framework's appointment type record (APPOINTMENT_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_TYPE", FriendlyName = "Appointment Type")]
    public class AppointmentTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_ID", Label = "Appointment Type ID")] public int? AppointmentTypeId { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_LENGTH", Required = true, Label = "Length")] public int? DefaultLength { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_MAX", Label = "Default Max")] public int? DefaultMax { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_WEB_MAX", Label = "Default Web Max")] public int? DefaultWebMax { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 30, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_CODE", Required = true, MaxLength = 1, Label = "Display Code")] public string DisplayCode { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", MaxLength = 500, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "COLOR", Label = "Color")] public int? Color { get; set; }
        [PropertyDescription(FieldName = "PLACE_OF_SERVICE_ID", Label = "Place of Service")] public int? PlaceOfServiceId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_APPT_TAG_ID", Label = "Default Appointment Tag")] public int? DefaultApptTagId { get; set; }
        [PropertyDescription(FieldName = "CCMH_APPOINTMENT_CATEGORY", Label = "  CCMH Appointment Category")] public CCMHAppointmentCategory? CcmhAppointmentCategory { get; set; }
    }
}
