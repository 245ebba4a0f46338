/*
 * Declares three async reads of appointment finder rows: one by appointment id, one by search args
 * and one by patient.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAppointmentFinderViewRepo
{
    /// <summary>
    /// This overloads the args version below; an int argument binds here and returns one row rather
    /// than a list.
    /// </summary>
    Task<RepoServiceResult<AppointmentFinderViewModel>> Get(int appointmentId);
    Task<RepoServiceResult<List<AppointmentFinderViewModel>>> Get(AppointmentFinderViewSearchArgsModel args);
    Task<RepoServiceResult<List<AppointmentFinderViewModel>>> GetForPatient(int patientId);
}
