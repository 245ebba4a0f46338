// Stand-in for the framework's appointment resource record (APPOINTMENT_DIVISION_ACCESS): a provider or
// other resource in a division (a DIVISION_ACCESS row) that an appointment books.
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Appointment
{
    [ClassDescription(TableName = "APPOINTMENT_DIVISION_ACCESS", FriendlyName = "Appointment Resource")]
    public class AppointmentDivisionAccessBLL : EntityBase
    {
        [PropertyDescription(FieldName = "APPOINTMENT_DIVISION_ACCESS_ID")] public int? AppointmentDivisionAccessId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ACCESS_ID", Required = true)] public int? DivisionAccessId { get; set; }
    }
}
