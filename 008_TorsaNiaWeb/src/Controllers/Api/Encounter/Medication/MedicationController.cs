/*
 * Serves the web client's medication endpoints over ASP.NET Web API. One group of endpoints builds
 * medication models from a favorite, a clinical code, a finder view, an existing medication or a
 * renewal model, and returns them without calling MedService. The rest run check summaries and
 * add, update, discontinue, delete or sign through MedService, plus info URL, controlled-substance
 * and provider-challenge calls. Most actions follow one shape: validate ModelState and the model's
 * own Validate, load and access-check, delegate, then turn a service error into an HTTP response.
 * SubmitProviderChallenge hands back a client notification token that GetChallengeStatus polls and
 * Sign takes.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.EPCS;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using Ninject;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Encounter.Medication;
using TorsaNia.Common.BLL.Medication.DradaRa;
using TorsaNia.Web.Models.Encounter.Medication;
using TorsaNia.Web.Models.Medication.DradaRa;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.Http;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Shared.Models.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Encounter.Medication
{
    /// <summary>
    /// Every collaborator is injected and the actions keep no state between requests, so any shared
    /// behaviour lives in the services rather than here.
    /// </summary>
    public class MedicationController : ApiController
    {
        private readonly IEntityFinder finder;
        private readonly ITransFactory transFactory;
        private readonly MedicationFactory medicationFactory;
        /// <summary>
        /// The requesting user, bound through the CurrentUser attribute; its DravivelUserId is
        /// unwrapped with .Value in the encounter access checks and compared directly in
        /// RequiresSigning.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly MedicationFinderViewSvc medicationFinderViewSvc;
        private readonly IAccessCheck accessCheck;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly MedService medService;
        private readonly EncounterResponseHelper encounterResponseHelper;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly MedicationUrlBuilder medicationUrlBuilder;
        private readonly IAppAuditHelper auditHelper;
        private readonly DEAClassCodeFetcher deaClassCodeFetcher;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly IChartNoteSanitizer sanitizer;
        private readonly HidApproveSvc approveSvc;
        private readonly DradaRaRenewalMedBuilder dradaRaRenewalMedBuilder;

        /// <summary>
        /// Only stores the injected services; no loading or checking happens until an action runs.
        /// </summary>
        public MedicationController(IEntityFinder finder, ITransFactory transFactory, MedicationFactory medicationFactory, [CurrentUser] DravivelUserBLL currentUser, MedicationFinderViewSvc medicationFinderViewSvc, IAccessCheck accessCheck,
            IRestrictedAccessCache restrictedAccessCache, MedService medService, EncounterResponseHelper encounterResponseHelper, IHTTPResponseMaker responseMaker, MedicationUrlBuilder medicationUrlBuilder, IAppAuditHelper auditHelper, DEAClassCodeFetcher deaClassCodeFetcher,
            ResponseErrorAdapter responseErrorAdapter, IChartNoteSanitizer sanitizer, HidApproveSvc approveSvc, DradaRaRenewalMedBuilder dradaRaRenewalMedBuilder)
        {
            this.finder = finder;
            this.transFactory = transFactory;
            this.medicationFactory = medicationFactory;
            this.currentUser = currentUser;
            this.medicationFinderViewSvc = medicationFinderViewSvc;
            this.accessCheck = accessCheck;
            this.restrictedAccessCache = restrictedAccessCache;
            this.medService = medService;
            this.encounterResponseHelper = encounterResponseHelper;
            this.responseMaker = responseMaker;
            this.medicationUrlBuilder = medicationUrlBuilder;
            this.auditHelper = auditHelper;
            this.deaClassCodeFetcher = deaClassCodeFetcher;
            this.responseErrorAdapter = responseErrorAdapter;
            this.sanitizer = sanitizer;
            this.approveSvc = approveSvc;
            this.dradaRaRenewalMedBuilder = dradaRaRenewalMedBuilder;
        }

        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelView)]
        public HttpResponseMessage Get(int id)
        {
            // Access is checked through the encounter, so a medication with no encounter is
            // reported as not found.
            var med = finder.SafeLoad<MedicationBLL>(id);
            if (med == null || !med.EncounterId.HasValue)
                return responseMaker.CreateNotFoundResponse<MedicationBLL>(Request, id);

            // The two true flags go unchanged to the encounter check; the model is built only
            // after the user passes it, so a forbidden caller never sees medication data.
            if (!accessCheck.Encounter(med.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
                return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, med.EncounterId.Value);

            return responseMaker.CreateOkResponse(Request, new MedicationModel(med));
        }

        /// <summary>
        /// Order of checks matters to callers: the favorite is loaded first, then the encounter,
        /// then access, so a missing favorite gives 404 even for an encounter the user cannot
        /// reach.
        /// </summary>
        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/newFromFav/{encounterId:int}/{medFavId:int}")]
        public HttpResponseMessage NewFromFav(int encounterId, int medFavId)
        {
            var medfav = this.finder.SafeLoad<MedicationFavoriteBLL>(medFavId);
            if (medfav == null)
                return responseMaker.CreateNotFoundResponse<MedicationFavoriteBLL>(Request, medFavId);

            var enc = this.finder.SafeLoad<EncounterBLL>(encounterId);
            if (enc == null)
                return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, encounterId);

            if (!accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value, true, true))
                return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, encounterId);

            var med = medicationFactory.Create(medfav, enc);
            // The favorite id travels with the model so the client can tell which favorite the
            // medication came from.
            return responseMaker.CreateOkResponse(Request, new MedicationModel(med, medFavId));
        }

        /// <summary>
        /// Encounter-free route: no encounter is loaded or access-checked, and the factory receives
        /// a null encounter.
        /// </summary>
        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/newFromCode/{medicationType:int}/{clinicalCodeId:int}")]
        public HttpResponseMessage NewFromCode(int medicationType, int clinicalCodeId)
        {
            return NewFromCodeInternal(medicationType, clinicalCodeId, null);
        }

        /// <summary>
        /// Same action with an extra route segment; the encounter must exist and pass the access
        /// check before the shared lookup runs.
        /// </summary>
        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/newFromCode/{medicationType:int}/{encounterId:int}/{clinicalCodeId:int}")]
        public HttpResponseMessage NewFromCode(int medicationType, int encounterId, int clinicalCodeId)
        {
            var enc = this.finder.SafeLoad<EncounterBLL>(encounterId);
            if (enc == null)
                return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, encounterId);

            if (!accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value, true, true))
                return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, encounterId);

            return NewFromCodeInternal(medicationType, clinicalCodeId, enc);
        }

        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/newFromDradaraApprovedRenewal")]
        public HttpResponseMessage NewFromDradaraApprovedRenewal([FromUri]DradaRaApprovedModel model)
        {
            // The || short-circuits, so model.Validate is not called once binding has already
            // failed, and both failures produce the same 400 shape.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            // The builder reports failure through HasError and Error instead of throwing, so both
            // outcomes are handled below.
            var response = this.dradaRaRenewalMedBuilder.CreateApproved(model);
            if (!response.HasError)
            {
                var mod = new MedicationModel(response.Medication);
                return responseMaker.CreateOkResponse(Request, mod);
            }

            // Builder errors are mapped by the adapter, which picks the status code, rather than
            // by responseMaker.
            return responseErrorAdapter.ToResponseMessage(Request, response.Error);
        }

        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/newFromDradaraReplacedRenewal")]
        public HttpResponseMessage NewFromDradaraReplacedRenewal([FromUri]DradaRaReplacedModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            // Differs from the approved path only in the builder call and in passing
            // MedicationFavoriteId on to the model.
            var response = this.dradaRaRenewalMedBuilder.CreateReplaced(model);
            if (!response.HasError)
            {
                var mod = new MedicationModel(response.Medication, model.MedicationFavoriteId);
                return responseMaker.CreateOkResponse(Request, mod);
            }

            return responseErrorAdapter.ToResponseMessage(Request, response.Error);
        }

        /// <summary>
        /// Finds the first finder view for the clinical code in the inventory chosen by
        /// medicationType and builds a medication from it; enc may be null. For example, a
        /// medicationType matching neither InHouse nor Local returns 400 before any search runs.
        /// </summary>
        private HttpResponseMessage NewFromCodeInternal(int medicationType, int clinicalCodeId, EncounterBLL enc)
        {
            // The using block disposes the transaction on every exit, including the early 400 and
            // 404 returns.
            using (var trans = this.transFactory.CreateTrans())
            {
                MedicationFinderView medfinderview;
                switch (medicationType)
                {
                    case (int)MedicationType.InHouse:
                        // FirstOrDefault keeps only the first match when several exist; no match
                        // leaves null, which becomes a 404 below.
                        medfinderview = medicationFinderViewSvc.Search(trans, new InHouseSearchArgs { ClinicalCodeId = clinicalCodeId }).FirstOrDefault();
                        break;
                    case (int)MedicationType.Local:
                        medfinderview = medicationFinderViewSvc.Search(trans, new LocalInventorySearchArgs { ClinicalCodeId = clinicalCodeId }).FirstOrDefault();
                        break;
                    default:
                        return responseMaker.CreateBadRequestResponse(Request, $"Invalid MedicationType {medicationType}.");
                }

                if (medfinderview == null)
                    return responseMaker.CreateNotFoundResponse(Request, "MedFinderView", clinicalCodeId);

                var med = medicationFactory.Create(medfinderview, enc);
                return responseMaker.CreateOkResponse(Request, new MedicationModel(med));
            }
        }

        /// <summary>
        /// Builds a medication for an encounter from a finder view loaded by id rather than by
        /// clinical code search.
        /// </summary>
        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/newFromMedId/{medicationType:int}/{encounterId:int}/{medId:int}")]
        public HttpResponseMessage NewFromMedId(int medicationType, int encounterId, int medId)
        {
            // ToString on an int always yields a numeric string, which Enum.TryParse accepts even
            // with no named member behind it, so Local is the value turned away here.
            if (!Enum.TryParse(medicationType.ToString(), out MedicationType medtype) || medtype == MedicationType.Local)
            {
                return responseMaker.CreateBadRequestResponse(Request, $"Invalid MedicationType {medicationType}");
            }

            var enc = this.finder.SafeLoad<EncounterBLL>(encounterId);
            if (enc == null)
                return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, encounterId);

            if (!accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value, true, true))
                return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, encounterId);

            // The finder view is looked up only after the encounter checks pass, so an unknown
            // medId behind a forbidden encounter returns 403, not 404.
            var medFinderView = medicationFinderViewSvc.Load(medId);
            if(medFinderView == null)
            {
                return responseMaker.CreateNotFoundResponse(Request, "MedFinderView", medId);
            }

            // Overwrites the loaded view's type with the requested one before the factory reads
            // it, so the factory sees the caller's type, not the stored one.
            medFinderView.MedicationType = medtype;

            var med = medicationFactory.Create(medFinderView, enc);
            return responseMaker.CreateOkResponse(Request, new MedicationModel(med));
        }

        /// <summary>
        /// Builds a new medication from an existing one, with no encounter attached.
        /// </summary>
        [HttpGet]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/newFromMed/{medicationId:int}")]
        public HttpResponseMessage NewFromMed(int medicationId)
        {
            var med = finder.SafeLoad<MedicationBLL>(medicationId);
            if (med == null)
                return responseMaker.CreateNotFoundResponse<MedicationBLL>(Request, medicationId);

            // Access is checked through the patient's restricted-access rules rather than an
            // encounter, since the factory is given no encounter here.
            if (!restrictedAccessCache.CurrentUserCanAccess2(med.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request);

            var newMedication = medicationFactory.Create(med, null);
            return responseMaker.CreateOkResponse(Request, new MedicationModel(newMedication));
        }

        /// <summary>
        /// Runs the check summary against an already stored medication, identified by id, with the
        /// caller's credential.
        /// </summary>
        [HttpPost]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/CheckSummary/StandAlone")]
        public HttpResponseMessage CheckSummary(CheckSummaryStandAloneModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var checkSummaryRespopnse = medService.CheckSummary(model.MedicationId.Value, model.Credential, this.currentUser);

            if (checkSummaryRespopnse.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, checkSummaryRespopnse.Error);
            }

            // The sanitizer is passed into the response model so it can clean the summary before
            // it is returned.
            return responseMaker.CreateOkResponse(Request, new CheckSummaryResponseModel(checkSummaryRespopnse, sanitizer));
        }

        /// <summary>
        /// Uses the same CreateAddMedArg conversion as Post, so the summary covers exactly what a
        /// matching Post would submit.
        /// </summary>
        [HttpPost]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication/CheckSummary")]
        public HttpResponseMessage CheckSummary(AddMedModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var checkSummaryRespopnse = medService.CheckSummary(model.CreateAddMedArg(), this.currentUser);

            if (checkSummaryRespopnse.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, checkSummaryRespopnse.Error);
            }

            return responseMaker.CreateOkResponse(Request, new CheckSummaryResponseModel(checkSummaryRespopnse, sanitizer));
        }

        [HttpPost]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        [Route("api/medication")]
        public async System.Threading.Tasks.Task<HttpResponseMessage> Post(AddMedModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            // MedService returns an EncounterResponse, and the helper turns it into success or
            // error output; Put, Discontinue and Delete do the same.
            EncounterResponse resp = await medService.AddMed(model.CreateAddMedArg(), this.currentUser);

            return encounterResponseHelper.GetResponse(resp, Request);
        }

        /// <summary>
        /// Guarded by the update preference rather than the write preference used for creation.
        /// </summary>
        [HttpPut]
        [PrefAccess(PrefName.ScriptChannelUpdate)]
        [Route("api/medication")]
        public HttpResponseMessage Put(MedUpdateModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            return encounterResponseHelper.GetResponse(medService.UpdateMed(model.CreateUpdateMedArg(), this.currentUser), Request);
        }

        /// <summary>
        /// Discontinuing is a POST to its own route under a separate discontinue preference.
        /// </summary>
        [HttpPost]
        [PrefAccess(PrefName.ScriptChannelDiscontinue)]
        [Route("api/medication/discontinue")]
        public HttpResponseMessage Discontinue(MedDiscontinueModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            return encounterResponseHelper.GetResponse(medService.DiscontinueMed(model.CreateDiscontinueMedArg(), this.currentUser), Request);
        }

        /// <summary>
        /// The delete model binds from the query string, since DELETE requests here carry no body.
        /// </summary>
        [HttpDelete]
        [PrefAccess(PrefName.ScriptChannelDelete)]
        [Route("api/medication")]
        public HttpResponseMessage Delete([FromUri]DeleteMedModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            return encounterResponseHelper.GetResponse(medService.DeleteMed(model.ToDeleteMedArg(), this.currentUser), Request);
        }

        /// <summary>
        /// Resolves an info URL for a medication and returns it; no PrefAccess attribute guards
        /// this action.
        /// </summary>
        [HttpGet]
        [Route("api/medication/info/{medId:int}/{patientId:int?}")]
        public HttpResponseMessage Info(int medId, int? patientId = null)
        {
            var r = medicationUrlBuilder.GetURLResult(medId);
            // A non-blank Error means no usable URL, so the request fails with 400 and nothing is
            // audited.
            if (!string.IsNullOrWhiteSpace(r.Error))
            {
                return responseMaker.CreateBadRequestResponse(Request, r.Error);
            }

            // Auditing only happens when a patient id is in the route: /info/5 just returns the
            // URL, while /info/5/7 also logs an access event for patient 7 with that URL.
            if (patientId.HasValue)
            {
                auditHelper.LogPatientEvent(AppAuditEvent.AccessedInfoButton, patientId.Value, r.Url);
            }

            return responseMaker.CreateOkResponse(Request, r.Url);
        }

        /// <summary>
        /// Two routes let callers omit the outside pharmacy id; the fetcher receives null in that
        /// case.
        /// </summary>
        [HttpGet]
        [Route("api/medication/iscontrolled/{medId:int}")]
        [Route("api/medication/iscontrolled/{medId:int}/{outsidePharmacyId:int?}")]
        public HttpResponseMessage IsControlledSubstance(int medId, int? outsidePharmacyId = null)
        {
            var deaClassCode = deaClassCodeFetcher.Fetch(medId, outsidePharmacyId);

            // A null or empty code is false without consulting the class list; otherwise the code
            // must appear in DEAControlledSubstances.Classes to count as controlled.
            bool isControlledSubstance = !string.IsNullOrEmpty(deaClassCode) && DEAControlledSubstances.Classes.Contains(deaClassCode);

            var valueResponse = new SingleValueResponse<bool> { Value = isControlledSubstance };

            return responseMaker.CreateOkResponse(Request, valueResponse);
        }

        /// <summary>
        /// Starts a provider challenge for the current user and returns the client notification
        /// token that GetChallengeStatus and Sign expect.
        /// </summary>
        [HttpPost]
        [Route("api/medication/providerchallenge")]
        public async System.Threading.Tasks.Task<HttpResponseMessage> SubmitProviderChallenge(ProviderChallengeModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            // default(ChallengeType) is the enum's zero value, which is sent both here and in
            // GetChallengeStatus.
            var challengeResult = await approveSvc.SubmitProviderChallenge(this.currentUser, default(ChallengeType), model.DeviceMessage, null, true);

            // A non-null result means the error was already turned into a response, which is
            // returned as is.
            var errorResponse = responseMaker.CheckForErrors(Request, challengeResult.Error);
            if (errorResponse != null)
            {
                return errorResponse;
            }

            // No error but no success either is reported as a generic 500, so the client gets no
            // service detail.
            if (!challengeResult.Result.Success)
            {
                return responseMaker.CreateServerErrorResponse(Request, "System error.  If this continues, please contact support.");
            }

            return responseMaker.CreateOkResponse(Request, challengeResult.Result.ClientNotificationToken);
        }

        [HttpGet]
        [Route("api/medication/providerchallenge/status/{clientNotificationToken}")]
        public async System.Threading.Tasks.Task<HttpResponseMessage> GetChallengeStatus(string clientNotificationToken)
        {
            // Polls the challenge named by the token from SubmitProviderChallenge, with the same
            // challenge type and flag as the submit call.
            var statusResult = await approveSvc.GetStatus(this.currentUser, clientNotificationToken, default(ChallengeType), true);

            var errorResponse = responseMaker.CheckForErrors(Request, statusResult.Error);
            if (errorResponse != null)
            {
                return errorResponse;
            }

            if (!statusResult.Result.Success)
            {
                return responseMaker.CreateServerErrorResponse(Request, "System error.  If this continues, please contact support.");
            }

            // Only the status is passed back; other fields of the result stay on the server.
            return responseMaker.CreateOkResponse(Request, new ProviderChallengeStatusModel { Status = statusResult.Result.Status });
        }

        /// <summary>
        /// Signs a stored medication once the client holds a token from the provider challenge
        /// flow.
        /// </summary>
        [HttpPost]
        [Route("api/medication/sign")]
        [PrefAccess(PrefName.ScriptChannelWrite)]
        public async System.Threading.Tasks.Task<HttpResponseMessage> Sign(SignRequestModel requestModel)
        {
            if (!ModelState.IsValid || !requestModel.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, requestModel, ModelState);
            }

            // The token ties the signature to the challenge the user completed through
            // SubmitProviderChallenge and GetChallengeStatus.
            var signResponse = await medService.StandAloneSign(requestModel.MedicationId.Value, requestModel.ClientNotificationToken, this.currentUser);

            if (signResponse.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, signResponse.Error);
            }

            // The response carries both Signed and SignNotRequired, so the client can tell a
            // completed signature from one that was skipped.
            return responseMaker.CreateOkResponse(Request, new SignResponseModel(signResponse.Signed, signResponse.SignNotRequired, signResponse.Medication));
        }

        /// <summary>
        /// Reports whether the current user must sign this medication; an unknown id yields false
        /// rather than 404.
        /// </summary>
        [HttpGet]
        [Route("api/medication/RequiresSigning/{medicationId:int}")]
        public HttpResponseMessage RequiresSigning(int medicationId)
        {
            var med = finder.SafeLoad<MedicationBLL>(medicationId);

            // Every condition must hold: the medication flags signing and is unsigned, the current
            // user prescribed it, it was never printed, and the user is EPCS-authorized. For
            // example, a printed medication gives false even when unsigned. The ?. with == true
            // turns a null med into false, and GetValueOrDefault treats a null EpcsAuthorized as
            // false.
            bool requiresSigning = med?.RequiresSigning == true
                && !med.IsSigned
                && med.PrescribingProviderId == currentUser.DravivelUserId
                && !med.WasPrinted()
                && currentUser.EpcsAuthorized.GetValueOrDefault();

            return responseMaker.CreateOkResponse(Request, requiresSigning);
        }

        /// <summary>
        /// Builds the notice text shown for a compound medication, and adds the most restricted
        /// substance when one can be looked up.
        /// </summary>
        [HttpGet]
        [Route("api/medication/CompoundMessage/{compoundMedId:int?}")]
        public HttpResponseMessage CompoundMessage(int? compoundMedId = null)
        {
            // The trailing space keeps the stub apart from the sentence appended below.
            const string payloadStub = "Med. is a Compound. ";

            string payLoad = payloadStub;

            // With no id, or an id DrugSearch cannot load, only the stub "Med. is a Compound. " is
            // returned; a loaded result appends "Most restricted substance: " plus its
            // Description.
            if (compoundMedId.HasValue)
            {
                var result = DrugSearch.SafeLoad(compoundMedId);
                if (result != null)
                {
                    payLoad += $"Most restricted substance: {result.Description}.";
                }
            }

            return responseMaker.CreateOkResponse(Request, payLoad);
        }
    }
}
