/*
 * Classifies an appointment as a Patient, Admin or Group appointment.
 */
namespace TorsaNia.Common.BLL.Appointment
{
    public enum AppointmentKind
    {
        Patient,
        Admin,
        Group
    }
}
