/*
 * Recurrence change request for AppointmentRepo.ChangeRecurrence, with just an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptChangeRecurrenceModel : ApptChangeRecurrenceModelBase
{
    public ApptChangeRecurrenceModel()
    {
    }
}
