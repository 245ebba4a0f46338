/*
 * Declares async operations on patient series within a group appointment series: listing them,
 * adding a patient, saving and deleting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IPatientSeriesRepo
{
	Task<RepoServiceResult<List<PatientSeriesModel>>> GetForGroupApptSeries(int groupApptSeriesId);
	Task<RepoServiceResult<PatientSeriesModel>> Add(int groupApptSeriesId, int patientId);
	Task<RepoServiceResult<PatientSeriesModel>> Save(PatientSeriesModel model);
	/// <summary>
	/// Delete needs both the group series id and the patient series id.
	/// </summary>
	Task<RepoServiceResult<NoValueResponse>> Delete(int groupApptSeriesId,int patSeriesId);
}
