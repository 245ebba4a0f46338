// Stand-in for the framework's appointment lookup record (APPOINTMENT_LOOKUP).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_LOOKUP", FriendlyName = "Appointment Lookup")]
    public class AppointmentLookupBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_LOOKUP_ID", Label = "Appointment Lookup Id")] public int? AppointmentLookupId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 30, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
