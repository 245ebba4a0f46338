// Stand-in for the framework's web appointment form record (WEB_APPOINTMENT_FORM).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "WEB_APPOINTMENT_FORM", FriendlyName = "Web Appointment Form")]
    public class WebAppointmentFormBLL : EntityBase
    {
        [PropertyDescription(FieldName = "WEB_APPOINTMENT_FORM_ID", Label = "Web Appointment Form Id")] public int? WebAppointmentFormId { get; set; }
        [PropertyDescription(FieldName = "FRM_ID", Required = true, Label = "Form")] public int? FrmId { get; set; }
        [PropertyDescription(FieldName = "FORM_NAME", Label = "Form")] public string FormName { get; set; }
        [PropertyDescription(FieldName = "REASON_FOR_APPOINTMENT_ID", Required = true, Label = "Reason for Appointment Id")] public int? ReasonForAppointmentId { get; set; }
        [PropertyDescription(FieldName = "INSTRUCTIONS", Label = "Instructions")] public string Instructions { get; set; }
        [PropertyDescription(FieldName = "SUBMIT_MESSAGE", Label = "Submit Message")] public string SubmitMessage { get; set; }
        [PropertyDescription(FieldName = "AFTER_SUBMIT_MESSAGE", Label = "After Submit Message")] public string AfterSubmitMessage { get; set; }
        [PropertyDescription(FieldName = "SIGNATURE_REQUIRED", Label = "Signature Required")] public bool? SignatureRequired { get; set; }
    }
}
