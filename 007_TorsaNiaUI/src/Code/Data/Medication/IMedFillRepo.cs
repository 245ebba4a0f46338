/*
 * Loads, creates and updates medication fills, and returns a fill to stock.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Data.Medication;

public interface IMedFillRepo
{
    Task<RepoServiceResult<NoValueResponse>> ReturnToStock(int medFillId);
    
    Task<RepoServiceResult<MedicationFillModel>> Get(int medicationFillId);

    /// <summary>
    /// Builds a fill from an existing medication id; Post and Save take separate add and update
    /// models and both return the fill.
    /// </summary>
    Task<RepoServiceResult<MedicationFillModel>> NewFromMed(int medicationId);

    Task<RepoServiceResult<MedicationFillModel>> Post(AddMedFillModel model);

    Task<RepoServiceResult<MedicationFillModel>> Save(UpdateMedFillModel model);
}
