// Stand-in for the framework's group appt record (APPOINTMENT rows of TYPE_DISCRIM GroupApptBLL).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT", FriendlyName = "Group Appt", TypeDiscrim = "GroupApptBLL")]
    public partial class GroupApptBLL : AppointmentBLL
    {
        [PropertyDescription(FieldName = "LENGTH", Label = "Length")] public int? Length { get; set; }
        [PropertyDescription(FieldName = "PRIMARY_PROVIDER_ID", Label = "Primary Provider")] public int? PrimaryProviderId { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_OF_RECORD_ID", Label = "Provider Of Record")] public int? ProviderOfRecordId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true, Label = "Division")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_TYPE_ID", Required = true, Label = "Appointment Type")] public int? AppointmentTypeId { get; set; }
        [PropertyDescription(FieldName = "CANCELLATION_REASON_ID", Label = "Cancellation Reason")] public int? CancellationReasonId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENTS_REMAINING_TEXT", Label = "Slot Description")] public string AppointmentsRemainingText { get; set; }
        [PropertyDescription(FieldName = "APPT_LABEL", Label = "Series Name")] public string ApptLabel { get; set; }
        [PropertyDescription(FieldName = "IS_COUPLES", Label = "Is Couples")] public bool? IsCouples { get; set; }
        public BindingListCachedDelete<PatientApptBLL> AllPatientAppointments => Children<PatientApptBLL>("GROUP_APPOINTMENT_ID");
    }
}
