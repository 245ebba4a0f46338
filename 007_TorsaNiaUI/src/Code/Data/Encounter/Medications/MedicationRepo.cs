/*
 * Client gateway for the medication service. Each method turns its arguments into a path under the
 * endpoint medication, which the constructor sets, and hands the request to the shared RepoUtil,
 * returning its task without awaiting it. Lookups and the NewFrom calls use GET, while adding,
 * checks, discontinuation, provider challenges and signing use POST. Save uses PUT with a
 * MedUpdateModel, and Delete sends a DeleteMedModel. Results come wrapped in RepoServiceResult,
 * and Post, Save, Discontinue and Delete return an EncounterModel.
 */
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Shared.Models.Common;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Medications
{
    public class MedicationRepo : RepoBase, IMedicationRepo
    {
        /// <summary>
        /// Shared request helper passed into the constructor; every call in this class goes through
        /// it.
        /// </summary>
        protected readonly RepoUtil repoUtil;
        public MedicationRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "medication";
        }

        public Task<RepoServiceResult<MedicationModel>> Get(int id)
        {

            string getEndpoint = $"{ServiceEndpoint}/{id}";
            return repoUtil.Get<MedicationModel>(getEndpoint);

        }

        public Task<RepoServiceResult<EncounterModel>> Delete(DeleteMedModel deleteMedModel)
        {
            // Falls back to an empty path if ServiceEndpoint has been set to null; Post does the
            // same.
            string deleteEndpoint = ServiceEndpoint ?? "";
            return repoUtil.Delete<EncounterModel, DeleteMedModel>(deleteEndpoint, deleteMedModel);
        }

        public Task<RepoServiceResult<SingleValueResponse<string>>> CompoundMessage(int? compoundMedId)
        {
            // A null compoundMedId leaves the last segment empty, giving
            // medication/CompoundMessage/.
            string getEndpoint = $"{ServiceEndpoint}/CompoundMessage/{compoundMedId}";
            return repoUtil.Get<SingleValueResponse<string>>(getEndpoint);
        }

        /// <summary>
        /// Posts the AddMedModel to the CheckSummary route. The overload below posts a
        /// CheckSummaryStandAloneModel to CheckSummary/StandAlone instead.
        /// </summary>
        public Task<RepoServiceResult<CheckSummaryResponseModel>> CheckSummary(AddMedModel addMedModel)
        {
            string postEndpoint = ServiceEndpoint + "/CheckSummary";
            return repoUtil.Post<CheckSummaryResponseModel, AddMedModel>(addMedModel, postEndpoint);
        }

        public Task<RepoServiceResult<CheckSummaryResponseModel>> CheckSummary(CheckSummaryStandAloneModel checkSummaryStandAlone)
        {
            string postEndpoint = ServiceEndpoint + "/CheckSummary/StandAlone";
            return repoUtil.Post<CheckSummaryResponseModel, CheckSummaryStandAloneModel>(checkSummaryStandAlone, postEndpoint);
        }

        public Task<RepoServiceResult<EncounterModel>> Post(AddMedModel addMedModel)
        {
            string postEndpoint = ServiceEndpoint ?? "";
            return repoUtil.Post<EncounterModel, AddMedModel>(addMedModel, postEndpoint);
        }

        public Task<RepoServiceResult<EncounterModel>> Discontinue(MedDiscontinueModel discontinueModel)
        {
            string postEndpoint = ServiceEndpoint + "/discontinue";
            return repoUtil.Post<EncounterModel, MedDiscontinueModel>(discontinueModel, postEndpoint);
        }

        /// <summary>
        /// Sends the edit body, which can be built with MedUpdateModel(MedicationModel), to the
        /// base endpoint with PUT.
        /// </summary>
        public Task<RepoServiceResult<EncounterModel>> Save(MedUpdateModel updateMode)
        {
            return repoUtil.Put<EncounterModel, MedUpdateModel>(updateMode, ServiceEndpoint);
        }

        /// <summary>
        /// Sends the MedicationType as its integer value. This overload has no encounter segment,
        /// while the next one puts the encounter id between the type and the code id.
        /// </summary>
        public Task<RepoServiceResult<MedicationModel>> NewFromCode(MedicationType medicationType, int clinicalCodeId)
        {
            string getEndpoint = $"{ServiceEndpoint}/newFromCode/{(int)medicationType}/{clinicalCodeId}";
            return repoUtil.Get<MedicationModel>(getEndpoint);
        }

        public Task<RepoServiceResult<MedicationModel>> NewFromCode(MedicationType medicationType, int encounterId, int clinicalCodeId)
        {
            string getEndpoint = $"{ServiceEndpoint}/newFromCode/{(int)medicationType}/{encounterId}/{clinicalCodeId}";
            return repoUtil.Get<MedicationModel>(getEndpoint);
        }

        public Task<RepoServiceResult<MedicationModel>> NewFromMedId(MedicationType medicationType, int encounterId, int clinicalCodeId)
        {
            string getEndpoint = $"{ServiceEndpoint}/newFromMedId/{(int)medicationType}/{encounterId}/{clinicalCodeId}";
            return repoUtil.Get<MedicationModel>(getEndpoint);
        }

        /// <summary>
        /// Only the medication id travels in the path; no body is sent.
        /// </summary>
        public Task<RepoServiceResult<MedicationModel>> NewFromMed(int medicationId)
        {
            string getEndpoint = $"{ServiceEndpoint}/newFromMed/{medicationId}";
            return repoUtil.Get<MedicationModel>(getEndpoint);
        }

        public Task<RepoServiceResult<MedicationModel>> NewFromFavorite(int encounterId, int medFavId)
        {
            string getEndpoint = $"{ServiceEndpoint}/newFromFav/{encounterId}/{medFavId}";
            return repoUtil.Get<MedicationModel>(getEndpoint);
        }

        /// <summary>
        /// Uses the RepoUtil Get overload that also takes a model, so the renewal body goes along
        /// with the NewFromDradaraApprovedRenewal route. The replaced variant below differs only in
        /// route and model type.
        /// </summary>
        public Task<RepoServiceResult<MedicationModel>> NewFromDradaraApprovedRenewal(DradaRaApprovedModel model)
        {
            string postEndpoint = ServiceEndpoint + "/NewFromDradaraApprovedRenewal";
            return repoUtil.Get<MedicationModel, DradaRaApprovedModel>(postEndpoint, model);
        }

        public Task<RepoServiceResult<MedicationModel>> NewFromDradaraReplacedRenewal(DradaRaReplacedModel model)
        {
            string postEndpoint = ServiceEndpoint + "/NewFromDradaraReplacedRenewal";
            return repoUtil.Get<MedicationModel, DradaRaReplacedModel>(postEndpoint, model);
        }

        public Task<RepoServiceResult<SingleValueResponse<string>>> Info(int medId, int? patientId)
        {
            // A null patientId leaves a trailing empty segment, as in medication/info/5/.
            string getEndpoint = $"{ServiceEndpoint}/info/{medId}/{patientId}";
            return repoUtil.Get<SingleValueResponse<string>>(getEndpoint);
        }

        public Task<RepoServiceResult<SingleValueResponse<bool>>> IsControlled(int medId, int? outsidePharmacyId)
        {
            string getEndpoint = $"{ServiceEndpoint}/iscontrolled/{medId}";

            // The pharmacy segment is appended only when an id is given, so a null id yields
            // medication/iscontrolled/{medId}.
            if (outsidePharmacyId != null)
                getEndpoint += $"/{outsidePharmacyId}";

            return repoUtil.Get<SingleValueResponse<bool>>(getEndpoint);
        }

        public Task<RepoServiceResult<SingleValueResponse<string>>> ProviderChallenge(ProviderChallengeModel model)
        {
            string postEndpoint = ServiceEndpoint + "/providerchallenge";
            return repoUtil.Post<SingleValueResponse<string>, ProviderChallengeModel>(model, postEndpoint);
        }

        /// <summary>
        /// The token is appended to the path exactly as given.
        /// </summary>
        public Task<RepoServiceResult<ProviderChallengeStatusModel>> GetProviderChallengeStatus(string clientNotificationToken)
        {
            string getEndpoint = ServiceEndpoint + "/providerchallenge/status/" + clientNotificationToken;
            return repoUtil.Get<ProviderChallengeStatusModel>(getEndpoint);
        }

        /// <summary>
        /// Posts a SignRequestModel to the sign route. RequiresSigning below takes only a
        /// medication id in its path.
        /// </summary>
        public Task<RepoServiceResult<SignResponseModel>> Sign(SignRequestModel signRequest)
        {
            string postEndpoint = ServiceEndpoint + "/sign";
            return repoUtil.Post<SignResponseModel, SignRequestModel>(signRequest, postEndpoint);
        }

        public Task<RepoServiceResult<SingleValueResponse<bool>>> RequiresSigning(int medicationId)
        {
            string getEndpoint = $"{ServiceEndpoint}/requiressigning/{medicationId}";
            return repoUtil.Get<SingleValueResponse<bool>>(getEndpoint);
        }
    }
}
