// Stand-in for the framework's pat appointment series record (APPOINTMENT_SERIES rows of TYPE_DISCRIM PatAppointmentSeriesBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_SERIES", FriendlyName = "Pat Appointment Series", TypeDiscrim = "PatAppointmentSeriesBLL")]
    public class PatAppointmentSeriesBLL : AppointmentSeriesBLL
    {
    }
}
