// Stand-in for the framework's web appointment div info record (WEB_APPOINTMENT_DIV_INFO).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "WEB_APPOINTMENT_DIV_INFO", FriendlyName = "Web Appointment Div Info")]
    public class WebAppointmentDivInfoBLL : EntityBase
    {
        [PropertyDescription(FieldName = "WEB_APPOINTMENT_DIV_INFO_ID", Label = "Web Appointment Div Info ID")] public int? WebAppointmentDivInfoId { get; set; }
        [PropertyDescription(FieldName = "REASON_FOR_APPOINTMENT_ID", Required = true, Label = "Reason for Appointment ID")] public int? ReasonForAppointmentId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true, Label = "Division")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_ID", Required = true, Label = "Appointment Type")] public int? AppointmentTypeId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_MESSAGE", Label = "Appointment Message")] public string AppointmentMessage { get; set; }
    }
}
