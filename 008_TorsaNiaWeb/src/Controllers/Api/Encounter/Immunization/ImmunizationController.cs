/*
 * Exposes immunization endpoints: reading one record, listing a patient's immunizations with the
 * visible additional demographic fields, building an unsaved record from a code, and adding,
 * updating, filling and deleting records, both within encounters and off-site. Every action
 * carries a PrefAccess permission, and write actions check their bound model before doing
 * anything. Reads, new-from-code and off-site delete check patient access through the
 * restricted-access cache before returning or changing data. Most writes go through the
 * immunization service: encounter-bound results become HTTP replies through the encounter response
 * helper, and other service errors go through the error adapter. Off-site deletion calls Delete on
 * the loaded record itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Encounter.Immunization;
using TorsaNia.Web.Models.Encounter.Immunization;
using TorsaNia.Web.Models.Immunization;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using Serilog;

namespace TorsaNia.Web.Controllers.Api.Encounter.Immunization {

    public class ImmunizationController :ApiController {
        /// <summary>
        /// The signed-in user, injected through the CurrentUser attribute; it is passed to the
        /// factory and to the service's add, update, fill and delete calls.
        /// </summary>
        private readonly SelveMex.Common.BLL.User.DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IImmunizationService immunizationService;
        private readonly ImmunizationFactory immunizationFactory;
        private readonly IEntityFinder finder;
        private readonly EncounterResponseHelper encounterResponseHelper;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        /// <summary>
        /// Answers whether the current user may see a given patient, by patient id.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;
        /// <summary>
        /// Read only in ListForPatient, for the patient workplace's stored visible additional
        /// demographic fields setting.
        /// </summary>
        private readonly IPrefMgr prefMgr;

        public ImmunizationController([CurrentUser] SelveMex.Common.BLL.User.DravivelUserBLL currentUser, 
            IImmunizationService immunizationService,
            ImmunizationFactory immunizationFactory,
            IEntityFinder finder,
            IHTTPResponseMaker responseMaker, 
            EncounterResponseHelper encounterResponseHelper, 
            ResponseErrorAdapter responseErrorAdapter, 
            IRestrictedAccessCache restrictedAccessCache, 
            IPrefMgr prefMgr) {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.immunizationService = immunizationService;
            this.immunizationFactory = immunizationFactory;
            this.finder = finder;
            this.encounterResponseHelper = encounterResponseHelper;
            this.responseErrorAdapter = responseErrorAdapter;
            this.restrictedAccessCache = restrictedAccessCache;
            this.prefMgr = prefMgr;
        }

        [HttpGet, PrefAccess(PrefName.ForceGetImmunizationPerm)]
        [Route("api/immunization/{immunizationId:int}")]
        public HttpResponseMessage Get(int immunizationId) {
            // SafeLoad yields null for an unknown id, which gets a not-found reply before any
            // access check runs.
            var imm = finder.SafeLoad<ImmunizationBLL>(immunizationId);
            if(imm is null)
                return responseMaker.CreateNotFoundResponse<ImmunizationBLL>(Request, immunizationId);

            // Access follows the record's patient, so a record that exists is still withheld when
            // its patient is restricted.
            if(!restrictedAccessCache.CurrentUserCanAccess2(imm.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient."); 

            return responseMaker.CreateOkResponse(Request, new ImmunizationModel(imm));
        }

        /// <summary>
        /// Same lookup and checks as Get, but reachable under the patient workplace immunization
        /// permission instead of the force-get one.
        /// </summary>
        [HttpGet, PrefAccess(PrefName.PWPImmunizations)]
        [Route("api/immunization/patwp/{immunizationId:int}")]
        public HttpResponseMessage GetFromPatWp(int immunizationId) {
            var imm = finder.SafeLoad<ImmunizationBLL>(immunizationId);
            if(imm is null)
                return responseMaker.CreateNotFoundResponse<ImmunizationBLL>(Request, immunizationId);

            if(!restrictedAccessCache.CurrentUserCanAccess2(imm.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient."); 

            return responseMaker.CreateOkResponse(Request, new ImmunizationModel(imm));
        }

        [HttpGet, PrefAccess(PrefName.PWPImmunizations)]
        [Route("api/immunization/list/{patientId:int}")]
        public HttpResponseMessage ListForPatient(int patientId) {
            // The patient must exist before access is checked, so an unknown id gives not-found
            // rather than restricted.
            var p = finder.SafeLoad<SelveMex.Common.BLL.Patient.PatientBLL>(patientId);
            if(p is null) {
                return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Patient.PatientBLL>(Request, patientId);
            }

            if(!restrictedAccessCache.CurrentUserCanAccess2(patientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");

            // With no stored setting, an empty AdditionalDemoFields is used; otherwise the saved
            // bytes are deserialized into one.
            var addlDemoFields = prefMgr.PatientWorkPlace.VisibleAddlDemoFields is null ?
                new SelveMex.Common.BLL.Immunization.AdditionalDemoFields() :
                SerializationHelper.ObjectFromByteArray<SelveMex.Common.BLL.Immunization.AdditionalDemoFields>(prefMgr.PatientWorkPlace.VisibleAddlDemoFields);

            // The package is built from the loaded patient plus the chosen field list.
            return responseMaker.CreateOkResponse(Request, new PatientWPImmunizationsPackage(p, addlDemoFields.Fields));

        }

        [HttpGet, PrefAccess(PrefName.ForceNewImmunizationPerm)]
        [Route("api/Immunization/newFromCode/{clinicalCodeId:int}/{encounterId:int}")]
        public HttpResponseMessage NewFromCode(int clinicalCodeId, int encounterId) {
            var code = finder.SafeLoad<SelveMex.Common.BLL.Lookup.ImmunizationCodeBLL>(clinicalCodeId);
            if(code is null) {
                return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Lookup.ImmunizationCodeBLL>(Request, clinicalCodeId);
            }

            // A missing encounter is not rejected: the factory receives null. The access check
            // below runs only when the encounter was found, and it reads the patient from the
            // built record.
            var encounter = finder.SafeLoad<EncounterBLL>(encounterId);
            var imm = immunizationFactory.Create(code, currentUser, encounter);

            if(encounter != null && !restrictedAccessCache.CurrentUserCanAccess2(imm.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");

            return responseMaker.CreateOkResponse(Request, new ImmunizationModel(imm));
        }

        [HttpPost, PrefAccess(PrefName.PWPAddVaccineSeriesImmunization)]
        [Route("api/Immunization/VaccineSeries")]
        public HttpResponseMessage Post(AddVaccineSeriesModel addModel) {
            // Both ModelState binding errors and the model's own Validate must pass; the
            // bad-request reply carries the model and ModelState back.
            if (!ModelState.IsValid || !addModel.Validate())
                return responseMaker.CreateBadRequestResponse(Request, addModel, ModelState);

            // QuickAdd returns a collection of added immunizations; each one is mapped to an
            // ImmunizationModel in the OK body.
            var response = immunizationService.QuickAdd(addModel);
            if(response.HasError)
                return responseErrorAdapter.ToResponseMessage(Request, response.Error);

            return responseMaker.CreateOkResponse(Request, response.AddedImmunizations.Select(x => new ImmunizationModel(x)));
        }


        [HttpPost, PrefAccess(PrefName.ForceNewImmunizationPerm)]
        public HttpResponseMessage Post(AddUpdateImmunizationModel model) {
            // IsNew is forced to true before Validate runs, so any rule that reads it treats this
            // as an insert whatever the client sent. A new record also needs a ClinicalCodeId.
            model.IsNew = true;
            if (!ModelState.IsValid || !model.Validate() || model.ClinicalCodeId is null)
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            var code = finder.SafeLoad<SelveMex.Common.BLL.Lookup.ImmunizationCodeBLL>(model.ClinicalCodeId.Value);
            if(code is null)
                return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Lookup.ImmunizationCodeBLL>(Request, model.ClinicalCodeId.Value);

            // A null IncludeInLocalInventory on the code is passed as false to this second
            // validation pass.
            if(!model.SecondaryValidate(code.IncludeInLocalInventory.GetValueOrDefault()))
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            // Unlike Put, this passes true and the loaded code to AddOrUpdate; the helper turns
            // the service result into the HTTP reply.
            return encounterResponseHelper.GetResponse(immunizationService.AddOrUpdate(model.ToAddUpdateImmunizationArg(), currentUser, true, code), Request);
        }

        [HttpPut, PrefAccess(PrefName.ForceSaveImmunizationPerm)]
        public HttpResponseMessage Put(AddUpdateImmunizationModel model) {
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            // Updates pass false and no code, so Post's code lookup and secondary validation are
            // skipped.
            return encounterResponseHelper.GetResponse(immunizationService.AddOrUpdate(model.ToAddUpdateImmunizationArg(), currentUser, false, null), Request);
        }

        [HttpPut, PrefAccess(PrefName.PWPAddOrEditOnSiteVaccination)]
        [Route("api/Immunization/OnSite")]
        public HttpResponseMessage EditOnSite(AddUpdateImmunizationModel addModel) {
            // Calling Put as a plain method reuses its validation and save path. Web API does not
            // apply the filter from Put's own attribute on this call, so only the on-site
            // permission is required.
            return Put(addModel);
        }

        [HttpDelete, PrefAccess(PrefName.ForceDeleteImmunizationPerm)]
        public HttpResponseMessage Delete([FromUri] DeleteImmunizationModel model) {
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            return encounterResponseHelper.GetResponse(immunizationService.DeleteImmunization(model.ToDeleteImmunizationArg(), currentUser), Request);
        }

        [HttpPost, PrefAccess(PrefName.ForceSaveImmunizationPerm)]
        [Route("api/Immunization/Fill")]
        public HttpResponseMessage Fill(FillImmunizationModel model) {
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            // On success the reply is OK with no body; only errors carry detail.
            var fillResponse = immunizationService.Fill(model.ToArg(), currentUser);
            if(fillResponse.HasError)
                return responseErrorAdapter.ToResponseMessage(Request, fillResponse.Error);

            return responseMaker.CreateOkResponse(Request, null);
        }

        [HttpPost, PrefAccess(PrefName.PWPAddOrEditOffSiteVaccination)]
        [Route("api/Immunization/OffSite")]
        public HttpResponseMessage Post(AddUpdateOffSiteImmModel addModel) {
            // POST and PUT on the OffSite route share SaveOffSite, so adding and editing follow
            // one path.
            return SaveOffSite(addModel);
        }

        /// <summary>
        /// This PUT serves the OffSite route and, like POST, is gated by the off-site add/edit
        /// permission.
        /// </summary>
        [HttpPut, PrefAccess(PrefName.PWPAddOrEditOffSiteVaccination)]
        [Route("api/Immunization/OffSite")]
        public HttpResponseMessage Put(AddUpdateOffSiteImmModel addModel) {
            return SaveOffSite(addModel);
        }

        [HttpDelete, PrefAccess(PrefName.PWPDeleteOffSiteVaccination)]
        [Route("api/Immunization/OffSite/{immId:int}")]
        public HttpResponseMessage DeleteOffSite(int immId) {
            // The checks run in this order: not found, patient access, billed, then on-site. The
            // billing and on-site checks are therefore reached only for a patient the user may
            // access.
            var offSiteImm = finder.SafeLoad<ImmunizationBLL>(immId);
            if (offSiteImm is null)
                return responseMaker.CreateNotFoundResponse(Request, $"Could not find Immunization with Id {immId}.");

            if (!restrictedAccessCache.CurrentUserCanAccess2(offSiteImm.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");

            if (offSiteImm.BillStatus == BillStatus.Billed)
                return responseMaker.CreateBadRequestResponse(Request, "Cannot delete a billed immunization.");

            // A null OnSite counts as off-site, so such a record may be deleted here.
            if (offSiteImm.OnSite.GetValueOrDefault())
                return responseMaker.CreateBadRequestResponse(Request, "Cannot delete an OnSite Vaccination from outside of an Encounter");

            // The record deletes itself rather than going through the service; the OK reply has no
            // body.
            offSiteImm.Delete();
            return responseMaker.CreateOkResponse(Request, null);
        }

        [NonAction]
        public HttpResponseMessage SaveOffSite(AddUpdateOffSiteImmModel addModel) {
            if (!ModelState.IsValid || !addModel.Validate())
                return responseMaker.CreateBadRequestResponse(Request, addModel, ModelState);

            // The service gets the argument built from the model, and the record it returns
            // becomes the OK body.
            var response = immunizationService.AddUpdateOffSiteImm(addModel.ToAddUpdateVaccinationArg());
            if (response.HasError)
                return responseErrorAdapter.ToResponseMessage(Request, response.Error);

            return responseMaker.CreateOkResponse(Request, new ImmunizationModel(response.AddedImmunization));
        }

    }
}
