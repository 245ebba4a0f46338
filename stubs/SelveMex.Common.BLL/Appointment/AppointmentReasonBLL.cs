// Stand-in for the framework's appointment reason record (APPOINTMENT_REASON).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_REASON", FriendlyName = "Appointment Reason")]
    public class AppointmentReasonBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_REASON_ID")] public int? AppointmentReasonId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "REASON_FOR_APPOINTMENT_ID")] public int? ReasonForAppointmentId { get; set; }
    }
}
