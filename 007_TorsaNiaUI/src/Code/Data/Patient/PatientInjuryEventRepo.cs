/*
 * Wraps the PatientInjuryEvent endpoint. Each added method builds a route from the endpoint and
 * its arguments and returns the pending RepoServiceResult from repoUtil. The inherited entity
 * operations are used unchanged.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Injury event CRUD plus Dranelix checks, outcome lists and sport-change lookups.
    /// </summary>
    public class PatientInjuryEventRepo : EntityRepoBase<PatientInjuryEventModel>, IPatientInjuryEventRepo, IEntityRepoBase<PatientInjuryEventModel>
    {
        public PatientInjuryEventRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientInjuryEvent";
        }

        public Task<RepoServiceResult<SingleValueResponse<bool>>> IsDranelix(int injuryEventId)
        {
            // Asks the service whether the event is Dranelix; the bool comes wrapped in a
            // single-value response.
            var url = $"{ServiceEndpoint}/IsDranelix/{injuryEventId}";
            return repoUtil.Get<SingleValueResponse<bool>>(url);
        }
        public Task<RepoServiceResult<PatientInjuryEventModel>> GetNewForPatient(int patId)
        {
            // The service supplies the new event, via a route such as
            // PatientInjuryEvent/GetNew/42, instead of the model's patient-id constructor building
            // it locally.
            var url = $"{ServiceEndpoint}/GetNew/{patId}";
            return repoUtil.Get<PatientInjuryEventModel>(url);
        }
        public Task<RepoServiceResult<List<ActiveEnumModel>>> GetOutcomes(DranelixInjuryOutcomeCode? currentOucome)
        {
            // The nullable enum is cast to int?, so the route carries its numeric value; a null
            // outcome leaves an empty segment, giving PatientInjuryEvent/outcomes/.
            var url =  $"{ServiceEndpoint}/outcomes/{(int?)currentOucome}";
            return repoUtil.Get<List<ActiveEnumModel>>(url);
        }
        public Task<RepoServiceResult<InjuryEventSportChangeResultModel>> GetSportChangeResult(InjuryEventSportChangeArgsModel args)
        {
            // Sends the sport-change args to PatientInjuryEvent/SportChangeLookups, with null as
            // the third argument to repoUtil.Get.
            var url = ServiceEndpoint + "/SportChangeLookups";
            return repoUtil.Get<InjuryEventSportChangeResultModel, InjuryEventSportChangeArgsModel>(url, args, null);
        }
    }
}
