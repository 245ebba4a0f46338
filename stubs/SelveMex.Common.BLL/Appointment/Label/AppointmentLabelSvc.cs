// Stand-in for the framework's appointment label service: the text the calendar shows on an appointment.
using SelveMex.Common.BLL.Lookup;

namespace SelveMex.Common.BLL.Appointment.Label
{
    public class AppointmentLabelSvc
    {
        private readonly IEntityFinder finder;

        public AppointmentLabelSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>A patient's name, a group's label (else its type), an admin appointment's subject (else its type).</summary>
        public string GetLabel(AppointmentBLL appt)
        {
            switch (appt)
            {
                case PatientApptBLL patient:
                    return patient.PatientDisplayName;
                case GroupApptBLL group:
                    return !string.IsNullOrEmpty(group.ApptLabel) || !group.AppointmentTypeId.HasValue
                        ? group.ApptLabel
                        : finder.SafeLoad<AppointmentTypeBLL>(group.AppointmentTypeId.Value)?.Name;
                case AdminApptBLL admin:
                    return !string.IsNullOrEmpty(admin.Subject) || !admin.AdminApptTypeId.HasValue
                        ? admin.Subject
                        : finder.SafeLoad<AdminApptTypeBLL>(admin.AdminApptTypeId.Value)?.Name;
                default:
                    return appt.Subject;
            }
        }
    }
}
