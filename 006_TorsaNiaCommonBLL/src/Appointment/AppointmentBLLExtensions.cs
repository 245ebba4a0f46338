/*
 * Maps an appointment object to its AppointmentKind by checking its runtime type.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Common.BLL.Appointment
{
    public static class AppointmentBLLExtensions
    {
        public static AppointmentKind ToAppointmentKind(this AppointmentBLL appointmentBLL)
        {
            if (appointmentBLL is PatientApptBLL)
            {
                return AppointmentKind.Patient;
            }
            else if (appointmentBLL is AdminApptBLL)
            {
                return AppointmentKind.Admin;
            }
            else if (appointmentBLL is GroupApptBLL)
            {
                return AppointmentKind.Group;
            }

            // Any type other than these three subtypes or their subclasses lands here. A null
            // argument fails every check and then throws NullReferenceException from GetType.
            throw new DravivelException($"Unexpected Appointment Type {appointmentBLL.GetType().Name}");
        }
    }
}
