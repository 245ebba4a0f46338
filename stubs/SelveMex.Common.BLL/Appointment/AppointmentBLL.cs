// Stand-in for the framework's appointment record (APPOINTMENT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT", FriendlyName = "Appointment")]
    public partial class AppointmentBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment Id")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Required = true, Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "APPT_STATUS", Label = "Status")] public AppointmentStatus? ApptStatus { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_SERIES_ID", Label = "Appointment Series")] public int? AppointmentSeriesId { get; set; }
        [PropertyDescription(FieldName = "END_DATE", Required = true, Label = "End Date")] public DateTime? EndDate { get; set; }
        [PropertyDescription(FieldName = "SUBJECT", MaxLength = 100, Label = "Subject")] public string Subject { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "SCHEDULE_INFO", Label = "Resources")] public string ScheduleInfo { get; set; }
        [PropertyDescription(FieldName = "SCHEDULING_SOURCE", Required = true, Label = "Scheduling Source")] public SchedulingSource? SchedulingSource { get; set; }
        [PropertyDescription(FieldName = "MOVED_COUNT", Label = "Moved Count")] public int? MovedCount { get; set; }
        [PropertyDescription(FieldName = "LOCATION_ID", Label = "Location")] public int? LocationId { get; set; }
        [PropertyDescription(FieldName = "REMINDER_SENT_DATE", Label = "Reminder Sent Date")] public DateTime? ReminderSentDate { get; set; }
        [PropertyDescription(FieldName = "SMS_SENT_DATE", Label = "SMS Sent Date")] public DateTime? SmsSentDate { get; set; }
        [PropertyDescription(FieldName = "CALL_BACK_NUMBER", MaxLength = 20, Label = "Call Back Number")] public string CallBackNumber { get; set; }
        /// <summary>The class of the row (its name), for the classes that share APPOINTMENT.</summary>
        [PropertyDescription(FieldName = "TYPE_DISCRIM", MaxLength = 60)] public string TypeDiscrim { get; set; }
    }
}
