/*
 * Provides the Web API endpoints for PPD records, in two groups. The off-site routes save or
 * delete directly through IPpdService, while the encounter routes pass the current user along so
 * the service works within an encounter. Every endpoint is gated by a preference attribute, and
 * those with a model validate it first. Reads, deletes and lists check patient or encounter access
 * before calling the service. Off-site results go through GetResponse, which maps a PpdResponse
 * error through ResponseErrorAdapter or wraps the PPD in PpdModel; encounter results are shaped by
 * EncounterResponseHelper.
 */
#region Using Directives

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Immunization;
using TorsaNia.Web.Models.Immunization;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.Immunization
{
    public class PpdController : ApiController
    {
        /// <summary>
        /// This is the injected user for the request. Its DravivelUserId gates encounter access,
        /// and the user is passed to the encounter save and delete calls.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IPpdService ppdService;
        private readonly EncounterResponseHelper encounterResponseHelper;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly IEntityFinder finder;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IAccessCheck accessCheck;

        public PpdController([CurrentUser] DravivelUserBLL currentUser, 
            IPpdService ppdService,
            IHTTPResponseMaker responseMaker, 
            EncounterResponseHelper encounterResponseHelper, 
            ResponseErrorAdapter responseErrorAdapter, 
            IEntityFinder finder,
            IRestrictedAccessCache restrictedAccessCache,
            IAccessCheck accessCheck)
        {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.ppdService = ppdService;
            this.encounterResponseHelper = encounterResponseHelper;
            this.responseErrorAdapter = responseErrorAdapter;
            this.finder = finder;
            this.restrictedAccessCache = restrictedAccessCache;
            this.accessCheck = accessCheck;
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines)]
        [Route("api/PPD/{ppdId:int}")]
        [HttpGet]
        public HttpResponseMessage Get([FromUri] int ppdId)
        {
            // A null load becomes a not-found response. Patient access is checked only once the
            // record's PatientId is known.
            var ppd = this.finder.SafeLoad<PpdBLL>(ppdId);
            if (ppd == null)
                return this.responseMaker.CreateNotFoundResponse<PpdBLL>(this.Request, ppdId);

            //  patient access check
            if(!restrictedAccessCache.CurrentUserCanAccess2(ppd.PatientId))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(this.Request, "You do not have access to this patient.");
            }

            var model = new PpdModel(ppd);
            return this.responseMaker.CreateOkResponse(this.Request, model);
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Add_Allow)]
        [Route("api/PPD/OffSite")]
        [HttpPost]
        public HttpResponseMessage Post(AddUpdateOffSitePpdModel model)
        {
            if(!ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }

            // POST passes the model's IsNew flag to Save, while the PUT route below always passes
            // false.
            var res = ppdService.Save(model.ToAddUpdatePpdArg(), model.IsNew);
            return GetResponse(res);
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Edit_Allow)]
        [Route("api/PPD/OffSite")]
        [HttpPut]
        public HttpResponseMessage Put(AddUpdateOffSitePpdModel model)
        {
            if(!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }

            // Whatever IsNew the model carries, an update through PUT is requested as not new.
            var res = ppdService.Save(model.ToAddUpdatePpdArg(), false);
            return GetResponse(res);
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Delete)]
        [Route("api/PPD/OffSite/{ppdId:int}")]
        [HttpDelete]
        public HttpResponseMessage Delete([FromUri]int ppdId)
        {
            //  patient access check
            var ppd = this.finder.SafeLoad<PpdBLL>(ppdId);
            // A missing PPD skips the access check and is still handed to DeletePpd. The
            // PpdResponse it returns decides the outcome through GetResponse.
            if(ppd != null && !restrictedAccessCache.CurrentUserCanAccess2(ppd.PatientId))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(this.Request, "You do not have access to this patient.");
            }

            var res = this.ppdService.DeletePpd(ppdId);
            return GetResponse(res);
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Add_Allow)]
        [Route("api/PPD/encounter")]
        [HttpPost]
        public HttpResponseMessage PostFromEncounter(AddUpdatePpdModel model)
        {
            if(!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }

            // Both IsNew and IsResult come from the model here, whereas PutFromEncounter passes
            // false for both.
            var res = ppdService.SaveToEncounter(model.ToAddUpdatePpdArg(), currentUser, model.IsNew, model.IsResult);
            return this.encounterResponseHelper.GetResponse(res, this.Request);
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Edit_Allow)]
        [Route("api/PPD/encounter")]
        [HttpPut]
        public HttpResponseMessage PutFromEncounter(AddUpdatePpdModel model)
        {
            if(!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }

            var res = ppdService.SaveToEncounter(model.ToAddUpdatePpdArg(), currentUser, false, false);
            return this.encounterResponseHelper.GetResponse(res, this.Request);
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Delete)]
        [Route("api/PPD/encounter")]
        [HttpDelete]
        public HttpResponseMessage DeleteFromEncounter([FromUri]DeletePpdModel model)
        {
            if(!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }

            // The delete arguments are bound from the query string through FromUri, validated
            // above, then converted for the service together with the current user.
            var res = ppdService.DeletePpdFromEncounter(model.ToDeletePpdArg(), this.currentUser);
            return this.encounterResponseHelper.GetResponse(res, this.Request);
        }

        [PrefAccess(PrefName.IMM_ImmunizationsVaccines)]
        [Route("api/PPD/AssociatedWithOtherEncounters/{immTbInfoId:int}/{encounterId:int}")]
        [HttpGet]
        public HttpResponseMessage AssociatedWithOtherEncounters([FromUri]int immTbInfoId, int encounterId)
        {
            // Without a DravivelUserId the encounter check cannot be made, so the request is
            // refused as forbidden before accessCheck is consulted.
            if(!this.currentUser.DravivelUserId.HasValue || !accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value, true, true))
            {
                return this.responseMaker.CreateForbiddenResponse(this.Request, "You do not have access to this encounter.");
            }

            // The PPD info id and encounter id go straight to the service, and its boolean answer
            // is the whole response body.
            bool res = ppdService.AssociatedWithOtherEncounters(immTbInfoId, encounterId);

            return responseMaker.CreateOkResponse(Request, res);
        }
        
        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Edit_Allow)]
        [Route("api/PPD/WithoutResultList/{patientId:int}")]
        [HttpGet]
        public HttpResponseMessage PpdsWithoutResults([FromUri]int patientId)
        {
            //  patient access check
            if(!restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                // Unlike the other patient checks in this class, this one answers with a forbidden
                // response rather than a restricted-access response.
                return this.responseMaker.CreateForbiddenResponse(this.Request, "You do not have access to this patient.");
            }

            var res = ppdService.PpdsWithoutResults(patientId);

            // ConvertAll implies the service returns a List. Each PPD without a result becomes a
            // PpdModel.
            return responseMaker.CreateOkResponse(Request, res.ConvertAll(x => new PpdModel(x)));
        }

        /// <summary>
        /// GetResponse is shared by the off-site Post, Put and Delete. An error in the PpdResponse
        /// is mapped by ResponseErrorAdapter; otherwise the returned Ppd is wrapped in PpdModel
        /// with an OK status.
        /// </summary>
        public HttpResponseMessage GetResponse(PpdResponse res)
        {
            if(res.HasError)
                return responseErrorAdapter.ToResponseMessage(this.Request, res.Error);

            var model = new PpdModel(res.Ppd);
            return this.responseMaker.CreateOkResponse(this.Request, model);
        }
    }
}
