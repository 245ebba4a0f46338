/*
 * Keeps the appointment finder's search criteria, page and current row in a service. ResetState
 * swaps in a fresh object, so old references keep their values.
 */
using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Appointments;

public class AppointmentListState
{
    public AppointmentFinderSearchModel CurrentSearch { get; set; }
    public int? CurrentPage { get; set; }
    public AppointmentFinderViewModel CurrentAppointment { get; set; }
}

public class AppointmentListStateSvc
{
    public AppointmentListState AppointmentListState { get; private set; } = new();

    public void ResetState()
    {
        AppointmentListState = new AppointmentListState();
    }
}
