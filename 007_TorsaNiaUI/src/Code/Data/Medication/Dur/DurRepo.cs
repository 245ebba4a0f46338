using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Medication.Dur;

/// <summary>
/// Repo to retreive a Drug Utilization Request object.
/// </summary>
public class DurRepo : RepoBase, IDurRepo
{
    private readonly RepoUtil repoUtil;

    /// <summary>
    /// The constructor
    /// </summary>
    public DurRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "DUR";
    }

    /// <summary>
    /// Get a DUR based on objects in the database for the patient's medication list
    /// </summary>
    /// <returns></returns>
    public Task<RepoServiceResult<DrugUtilizationReviewModel>> GetPatientDur(int patientId)
    {
        // Reads the stored medication list on the server, so only the patient id is sent.
        string endpoint = $"{ServiceEndpoint}/GetFromPatient/{patientId}";
        return repoUtil.Get<DrugUtilizationReviewModel>(endpoint);
    }

    /// <summary>
    /// Gets a DUR based on a particular allergy object
    /// </summary>
    public Task<RepoServiceResult<DrugUtilizationReviewModel>> GetAllergyDur(Allergy.PatientAllergyModel allergy)
    {
        string endpoint = $"{ServiceEndpoint}/GetFromAllergyModel";
        return repoUtil.Get<DrugUtilizationReviewModel, Allergy.PatientAllergyModel>(endpoint, allergy);
    }

    /// <summary>
    /// Get a DUR based on a medication object
    /// </summary>
    /// <returns></returns>
    public Task<RepoServiceResult<DrugUtilizationReviewModel>> GetMedicationDur(MedicationModel medication)
    {
        string endpoint = $"{ServiceEndpoint}/GetFromMedicationModel";
        // Works on a copy so the caller's medication keeps its digest, signature and public key.
        var clone = JsonHelper.Clone(medication);
        // These three fields are cleared before sending, so the review request never carries them.
        clone.Digest = null;
        clone.Signature = null;
        clone.PublicKey = null;

       return repoUtil.Get<DrugUtilizationReviewModel, MedicationModel>(endpoint, clone);
    }

    /// <summary>
    /// Retreives an SS Med history DUR
    /// </summary>
    /// <param name="medication"></param>
    /// <returns></returns>
    public Task<RepoServiceResult<DrugUtilizationReviewModel>> GetPatientOutsideMedicationDur(PatientOutsideMedicationModel medication)
    {
        // Copies first so clearing the text fields below does not change the caller's object.
        var medCopy = medication.CloneWithJson();
        // Sig, note and diagnoses go out as empty strings rather than null.
        medCopy.Sig = "";
        medCopy.Note = "";
        medCopy.AssociatedDiagnoses = "";

        string endpoint = $"{ServiceEndpoint}/GetFromPatientOutsideMedicationModel";
        return repoUtil.Get<DrugUtilizationReviewModel, PatientOutsideMedicationModel>(endpoint, medCopy);
    }

}
