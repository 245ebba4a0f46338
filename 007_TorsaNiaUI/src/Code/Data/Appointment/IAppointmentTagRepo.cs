/*
 * Declares async reads of appointment tags: one tag by id, or the full list with no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAppointmentTagRepo
{
    Task<RepoServiceResult<AppointmentTagModel>> Get(int id);
    Task<RepoServiceResult<List<AppointmentTagModel>>> GetAppointmentTags();
}
