/*
 * Patient injury repository on the PatientInjury endpoint, adding cascading lookups and encounter
 * linking to the inherited entity operations. The lookups narrow step by step: body areas, then
 * body parts for an area, then injuries for a part, then sites for an injury or a part. Side
 * lookups depend only on the flag. Each lookup appends the optional selected id as a final
 * segment.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Injury;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientInjuryRepo : EntityRepoBase<PatientInjuryModel>, IPatientInjuryRepo, IEntityRepoBase<PatientInjuryModel>
    {
        public PatientInjuryRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientInjury";
        }

        public Task<RepoServiceResult<LookupResult>> GetBodyAreaLookups(bool isDranelix, int? selectedId = null)
        {
            // The flag goes into the path as "True" or "False", picking the Dranelix or regular
            // lookup set.
            var url = $"{ServiceEndpoint}/BodyAreaLookups/{isDranelix}";
            if (selectedId != null) { url += $"/{selectedId}"; }
            return repoUtil.Get<LookupResult>(url);
        }
        /// <summary>
        /// With isDranelix false, bodyAreaId 3 and selectedId 9, the route is
        /// PatientInjury/BodyPartLookups/False/3/9; without selectedId it ends at /3.
        /// </summary>
        public Task<RepoServiceResult<LookupResult>> GetBodyPartLookups(bool isDranelix, int bodyAreaId, int? selectedId = null)
        {
            var url = $"{ServiceEndpoint}/BodyPartLookups/{isDranelix}/{bodyAreaId}";
            if (selectedId != null) { url += $"/{selectedId}"; }
            return repoUtil.Get<LookupResult>(url);
        }
        public Task<RepoServiceResult<LookupResult>> GetInjuryLookups(bool isDranelix, int bodyPartId, int? selectedId = null)
        {
            var url = $"{ServiceEndpoint}/InjuryLookups/{isDranelix}/{bodyPartId}";
            if (selectedId != null) { url += $"/{selectedId}"; }
            return repoUtil.Get<LookupResult>(url);
        }
        /// <summary>
        /// When injuryId is set it wins and bodyPartId is ignored; with both null the route ends in
        /// forBodyPart/ with an empty segment.
        /// </summary>
        public Task<RepoServiceResult<LookupResult>> GetInjurySiteLookups(int? bodyPartId, int? injuryId, int? selectedId = null)
        {
            var url = injuryId != null ? $"{ServiceEndpoint}/InjurySiteLookups/forInjury/{injuryId}" : $"{ServiceEndpoint}/InjurySiteLookups/forBodyPart/{bodyPartId}";
            if (selectedId != null) { url += $"/{selectedId}"; }
            return repoUtil.Get<LookupResult>(url);
        }
        public Task<RepoServiceResult<LookupResult>> GetInjurySideLookups(bool isDranelix, int? selectedId = null)
        {
            var url = $"{ServiceEndpoint}/InjurySideLookups/{isDranelix}";
            if (selectedId != null) { url += $"/{selectedId}"; }
            return repoUtil.Get<LookupResult>(url);
        }

        /// <summary>
        /// Posts the model to PatientInjury/AssociateWithEncounter and returns the encounter that
        /// comes back.
        /// </summary>
        public Task<RepoServiceResult<EncounterModel>> AssociateInjury(AssociateInjuryModel model)
        {
            var url = ServiceEndpoint + "/AssociateWithEncounter";
            return repoUtil.Post<EncounterModel, AssociateInjuryModel>(model, url);
        }
        /// <summary>
        /// Posts the model to PatientInjury/RemoveFromEncounter and returns the encounter that
        /// comes back.
        /// </summary>
        public Task<RepoServiceResult<EncounterModel>> RemoveInjury(RemoveInjuryModel model)
        {
            var url = ServiceEndpoint + "/RemoveFromEncounter";
            return repoUtil.Post<EncounterModel, RemoveInjuryModel>(model, url);
        }
    }
}
