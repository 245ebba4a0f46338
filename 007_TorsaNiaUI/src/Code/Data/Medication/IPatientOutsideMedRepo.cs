/*
 * Extends the paged outside-medication repository with saving to an encounter and two ways to
 * deactivate.
 */
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data.Medication;

public interface IPatientOutsideMedRepo : IPagedEntityRepoBase<PatientOutsideMedicationModel, PatientOutsideMedicationSearchArgsModel>
{
    Task<RepoServiceResult<EncounterModel>> SaveToEncounter(PatientOutsideMedicationModel entity);

    Task<RepoServiceResult<PatientOutsideMedicationModel>> Deactivate(OutsideMedDeactivateModel args);


    /// <summary>
    /// Takes the same argument as Deactivate, but returns the encounter, as SaveToEncounter does,
    /// not the medication.
    /// </summary>
    Task<RepoServiceResult<EncounterModel>> DeactivateFromEncounter(OutsideMedDeactivateModel args);
}
