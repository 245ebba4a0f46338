// Stand-in for the framework's division reason for appt record (DIVISION_REASON_FOR_APPT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.SelfCheckIn
{
    [ClassDescription(TableName = "DIVISION_REASON_FOR_APPT", FriendlyName = "Division Reason For Appt")]
    public class DivisionReasonForApptBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DIVISION_REASON_FOR_APPT_ID")] public int? DivisionReasonForApptId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "REASON_FOR_APPOINTMENT_ID")] public int? ReasonForAppointmentId { get; set; }
        [PropertyDescription(FieldName = "SHOW_IN_PATIENT_APPT_SLIP")] public bool? ShowInPatientApptSlip { get; set; }
        [PropertyDescription(FieldName = "SHOW_IN_SELF_CHECKIN")] public bool? ShowInSelfCheckin { get; set; }
    }
}
