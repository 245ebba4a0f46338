/*
 * Declares medication calls for reading, building new unsaved models from several sources,
 * checking, posting, saving, discontinuing, deleting and signing. Post, Save, Discontinue and
 * Delete return the whole EncounterModel, while Get and the NewFrom calls return a single
 * MedicationModel. Yes or no answers and text come back as SingleValueResponse wrappers.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

public interface IMedicationRepo
{
    Task<RepoServiceResult<MedicationModel>> Get(int id);
    Task<RepoServiceResult<EncounterModel>> Delete(DeleteMedModel deleteMedModel);
    Task<RepoServiceResult<SingleValueResponse<string>>> CompoundMessage(int? compoundMedId);
    /// <summary>
    /// CheckSummary is overloaded: one form takes the same AddMedModel that Post takes, the other a
    /// stand-alone model, and both return a CheckSummaryResponseModel.
    /// </summary>
    Task<RepoServiceResult<CheckSummaryResponseModel>> CheckSummary(AddMedModel addMedModel);
    Task<RepoServiceResult<CheckSummaryResponseModel>> CheckSummary(CheckSummaryStandAloneModel checkSummaryStandAlone);
    Task<RepoServiceResult<EncounterModel>> Post(AddMedModel addMedModel);
    Task<RepoServiceResult<EncounterModel>> Discontinue(MedDiscontinueModel discontinueModel);
    Task<RepoServiceResult<EncounterModel>> Save(MedUpdateModel updateMode);
    /// <summary>
    /// The two NewFromCode overloads differ only by the extra encounterId. The shorter form takes
    /// just the medication type and the clinical code id.
    /// </summary>
    Task<RepoServiceResult<MedicationModel>> NewFromCode(MedicationType medicationType, int clinicalCodeId);
    Task<RepoServiceResult<MedicationModel>> NewFromCode(MedicationType medicationType, int encounterId, int clinicalCodeId);
    Task<RepoServiceResult<MedicationModel>> NewFromMedId(MedicationType medicationType, int encounterId, int clinicalCodeId);
    Task<RepoServiceResult<MedicationModel>> NewFromMed(int medicationId);
    Task<RepoServiceResult<MedicationModel>> NewFromFavorite(int medicationId, int medFavId);
    Task<RepoServiceResult<MedicationModel>> NewFromDradaraApprovedRenewal(DradaRaApprovedModel model);
    Task<RepoServiceResult<MedicationModel>> NewFromDradaraReplacedRenewal(DradaRaReplacedModel model);
    Task<RepoServiceResult<SingleValueResponse<string>>> Info(int medId, int? patientId);
    Task<RepoServiceResult<SingleValueResponse<bool>>> IsControlled(int medId, int? outsidePharmacyId);
    /// <summary>
    /// ProviderChallenge returns a single string, and GetProviderChallengeStatus is keyed by a
    /// clientNotificationToken string rather than by an id.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<string>>> ProviderChallenge(ProviderChallengeModel model);
    Task<RepoServiceResult<ProviderChallengeStatusModel>> GetProviderChallengeStatus(string clientNotificationToken);
    Task<RepoServiceResult<SignResponseModel>> Sign(SignRequestModel signRequest);
    Task<RepoServiceResult<SingleValueResponse<bool>>> RequiresSigning(int medicationId);
}
