/*
 * Specializes the shared patient workplace list state for AppointmentFinderViewModel items, adding
 * no members.
 */
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class ApptListState : PatientWPListStateBase<AppointmentFinderViewModel>
    {
    }
}
