/*
 * Declares one parameterless async read that returns the appointment finder's search collection
 * model.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAppointmentFinderSearchCollectionRepo
{
	Task<RepoServiceResult<AppointmentFinderSearchCollectionModel>> Get();
}
