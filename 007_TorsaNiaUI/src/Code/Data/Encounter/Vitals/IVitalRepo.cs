/*
 * Declares vital sign calls: Get reads by id, New builds a VitalModel from a patient id, and add,
 * update and delete each return the EncounterModel.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Vitals;

using TorsaNia.Shared.Models.Common;

public interface IVitalRepo
{
    Task<RepoServiceResult<VitalModel>> Get(int id);
    Task<RepoServiceResult<VitalModel>> New(int patientId);
    Task<RepoServiceResult<EncounterModel>> AddVital(AddVitalModel addVitalsModel);
    Task<RepoServiceResult<EncounterModel>> UpdateVital(UpdateVitalModel updateVitalModel);
    Task<RepoServiceResult<EncounterModel>> DeleteVital(DeleteVitalModel deleteVitalModel);
}
