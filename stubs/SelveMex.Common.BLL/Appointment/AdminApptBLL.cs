// Stand-in for the framework's admin appt record (APPOINTMENT rows of TYPE_DISCRIM AdminApptBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT", FriendlyName = "Admin Appt", TypeDiscrim = "AdminApptBLL")]
    public partial class AdminApptBLL : AppointmentBLL
    {
        [PropertyDescription(FieldName = "ADMIN_APPT_TYPE_ID", Label = "Admininstrative Appointment Tyoe")] public int? AdminApptTypeId { get; set; }
    }
}
