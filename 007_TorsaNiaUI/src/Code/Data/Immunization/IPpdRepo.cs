/*
 * Declares Ppd calls on two paths. The off-site calls take AddUpdateOffSitePpdModel or an id and
 * return a PpdModel, while the FromEncounter calls return the EncounterModel.
 * AssociatedWithOtherEncounters answers yes or no for a record and encounter pair.
 * PpdsWithoutResults lists PpdModel items for a patient.
 */
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data.Immunization;

using TorsaNia.Shared.Models.Common;

public interface IPpdRepo
{
    Task<RepoServiceResult<PpdModel>> Get(int ppdId);
    Task<RepoServiceResult<PpdModel>> AddPpd(AddUpdateOffSitePpdModel addPpdModel);
    Task<RepoServiceResult<PpdModel>> UpdatePpd(AddUpdateOffSitePpdModel updatePpdModel);
    Task<RepoServiceResult<PpdModel>> DeletePpd(int ppdId);
    Task<RepoServiceResult<EncounterModel>> AddPpdFromEncounter(AddUpdatePpdModel addPpdModel);
    Task<RepoServiceResult<EncounterModel>> UpdatePpdFromEncounter(AddUpdatePpdModel updatePpdModel);
    Task<RepoServiceResult<EncounterModel>> DeletePpdFromEncounter(DeletePpdModel deletePpdModel);
    Task<RepoServiceResult<SingleValueResponse<bool>>> AssociatedWithOtherEncounters(int immTbInfoId, int encounterId);
    Task<RepoServiceResult<List<PpdModel>>> PpdsWithoutResults(int patientId);
}
