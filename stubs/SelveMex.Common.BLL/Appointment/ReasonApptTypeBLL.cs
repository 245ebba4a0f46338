// Stand-in for the framework's reason appt type record (REASON_APPT_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "REASON_APPT_TYPE", FriendlyName = "Reason Appt Type")]
    public class ReasonApptTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REASON_APPT_TYPE_ID")] public int? ReasonApptTypeId { get; set; }
        [PropertyDescription(FieldName = "REASON_FOR_APPOINTMENT_ID")] public int? ReasonForAppointmentId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_ID")] public int? AppointmentTypeId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID")] public int? DivisionId { get; set; }
    }
}
