// Stand-in for the framework's appointment tag record (APPOINTMENT_TAG).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_TAG", FriendlyName = "Appointment Tag")]
    public class AppointmentTagBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_TAG_ID", Label = "Appointment Tag ID")] public int? AppointmentTagId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 20, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "COLOR", Label = "Color")] public int? Color { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ACTION", Label = "Action")] public AppointmentAction? AppointmentAction { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", MaxLength = 500, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
