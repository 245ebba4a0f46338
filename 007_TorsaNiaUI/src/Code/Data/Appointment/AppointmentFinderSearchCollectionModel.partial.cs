/*
 * Collection type returned by AppointmentFinderSearchCollectionRepo.Get; it declares only an empty
 * constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AppointmentFinderSearchCollectionModel : AppointmentFinderSearchCollectionModelBase
{
    public AppointmentFinderSearchCollectionModel()
    {
    }
}
