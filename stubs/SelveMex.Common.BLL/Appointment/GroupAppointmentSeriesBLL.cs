// Stand-in for the framework's group appointment series record (APPOINTMENT_SERIES rows of TYPE_DISCRIM GroupAppointmentSeriesBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_SERIES", FriendlyName = "Group Appointment Series", TypeDiscrim = "GroupAppointmentSeriesBLL")]
    public class GroupAppointmentSeriesBLL : AppointmentSeriesBLL
    {
        [PropertyDescription(FieldName = "MAXIMUM_SLOTS", Required = true, Label = "Slots")] public int? MaximumSlots { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}
