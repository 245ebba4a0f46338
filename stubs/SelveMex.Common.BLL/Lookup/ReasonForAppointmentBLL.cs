// Stand-in for the framework's reason for appointment record (REASON_FOR_APPOINTMENT).
using System.Collections.Generic;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "REASON_FOR_APPOINTMENT", FriendlyName = "Reason For Appointment")]
    public class ReasonForAppointmentBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REASON_FOR_APPOINTMENT_ID", Label = "Reason for Appointment ID")] public int? ReasonForAppointmentId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Name")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "ADDITONAL_PORTAL_INFO", MaxLength = 500, Label = "Additional Portal Info")] public string AdditonalPortalInfo { get; set; }

        public List<WebAppointmentDivInfoBLL> AllWebAppointmentDivisionInformation => Children<WebAppointmentDivInfoBLL>("REASON_FOR_APPOINTMENT_ID");

        public List<WebAppointmentFormBLL> AllWebAppointmentForms => Children<WebAppointmentFormBLL>("REASON_FOR_APPOINTMENT_ID");
    }
}
