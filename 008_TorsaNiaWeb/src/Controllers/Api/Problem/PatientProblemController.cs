/*
 * Exposes patient problems through the shared entity controller base and adds three actions. These
 * link other items to a problem, record a problem review, and report whether a diagnosis code
 * would duplicate an existing problem of the patient. LinkItems, CanAddProblemForDiagCodeId and
 * CheckEntityAccess consult the restricted-access cache before acting. LinkItems and
 * AfterMapToEntity both pass linking work to the link service and turn its errors into responses
 * through the error adapter. NewModel leaves EncounterIdToLinkTo unfilled, because
 * AfterMapToEntity uses that field only as input.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL;
using TorsaNia.Web.Models.Problem;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Common.BLL.Encounter.Problem;
using TorsaNia.Common.BLL.Problem;
using SelveMex.Common.BLL.Encounter;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Problem
{
    [PrefObjectAccess(typeof(PatientProblemBLL))]
    public class PatientProblemController : ApiEntityControllerBase<PatientProblemBLL, PatientProblemModel>
    {
        private readonly IRestrictedAccessCache restrictedAccessCache;
        /// <summary>
        /// User supplied by the CurrentUser injection attribute. It is passed to the link and
        /// problem services as the acting user.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly ILinkProblemService linkProblemSvc;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly IProblemService problemService;
        private readonly EncounterResponseHelper encounterResponseHelper;

        public PatientProblemController(IEntityFinder finder, IEntityFactory factory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache, [SelveMex.Common.Shared.DI.CurrentUser]
DravivelUserBLL currentUser, ILinkProblemService linkProblemSvc, ResponseErrorAdapter responseErrorAdapter, IProblemService problemService, EncounterResponseHelper encounterResponseHelper)
            : base(finder, factory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.currentUser = currentUser;
            this.linkProblemSvc = linkProblemSvc;
            this.responseErrorAdapter = responseErrorAdapter;
            this.problemService = problemService;
            this.encounterResponseHelper = encounterResponseHelper;
        }

        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("api/PatientProblem/LinkItems")]
        [PrefAccess(PrefName.PatientProblemUpdate)]
        public HttpResponseMessage LinkItems(AddProblemLinkedItemsModel model)
        {
            // Both the binder's ModelState and the model's own Validate must pass before anything
            // is loaded.
            if (!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(base.Request, model, this.ModelState);
            }
            // The problem is loaded first because the access check needs its PatientId, so an
            // unknown id returns not-found before any access decision.
            var prob = this.finder.SafeLoad<PatientProblemBLL>(model.PatientProblemId);
            if (prob == null)
            {
                return this.responseMaker.CreateNotFoundResponse<PatientProblemBLL>(base.Request, model.PatientProblemId);
            }
            if (!this.restrictedAccessCache.CurrentUserCanAccess2(prob.PatientId))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(base.Request, null);
            }
            // The item type and ids go to the link service as sent. A result with HasError is
            // converted by the error adapter; otherwise the OK response has an empty body.
            LinkProblemResponse res = this.linkProblemSvc.LinkProblem(this.currentUser, model.LinkedItemType, model.IdsToLink, prob);
            if (res.HasError)
            {
                return this.responseErrorAdapter.ToResponseMessage(this.Request, res.Error);
            }
            return this.responseMaker.CreateOkResponse(this.Request, null);
        }

        [HttpPost]
        [System.Web.Http.Route("api/PatientProblem/Review")]
        [PrefAccess(PrefName.EncounterEditEncounter)]
        public HttpResponseMessage Review(ProblemReviewModel model)
        {
            if (!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(base.Request, model, this.ModelState);
            }

            // The model is converted to the service argument and reviewed as the current user. The
            // encounter helper then turns the service result into the HTTP response.
            return encounterResponseHelper.GetResponse(problemService.Review(model.ToArg(), currentUser), Request);
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("api/PatientProblem/CanAddProblemForDiagCode")]
        public HttpResponseMessage CanAddProblemForDiagCodeId([FromUri] int patientId, [FromUri] string code)
        {
            if (!this.restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(base.Request, null);
            }
            List<Predicate> parms = new List<Predicate>
            {
                new Predicate("PATIENT_ID",Operator.Equal, patientId),
            };
            // Loads every problem of this patient so the duplicate detector can compare them with
            // the requested code.
            var otherPatientProblems = this.finder.Search<PatientProblemBLL>("DIAGNOSTIC_CODE_ID", parms.ToArray());
            // The body is true when the detector returns null, meaning no existing problem matches
            // the code, and false when it returns a match.
            return this.responseMaker.CreateOkResponse(this.Request, PatientProblemDuplicateDetector.GetDuplicateDiag(code, null, otherPatientProblems) == null);
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientProblemBLL entity)
        {
            if (this.restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
            {
                return null;
            }
            return this.responseMaker.CreateRestrictedAccessResponse(base.Request, null);
        }

        protected override HttpResponseMessage AfterMapToEntity(PatientProblemModel model, PatientProblemBLL entity)
        {
            // Linking happens only for a problem being created with an encounter id supplied.
            // Updates, and creates without an encounter id, pass through with null.
            if (!entity.IsNew || !model.EncounterIdToLinkTo.HasValue)
            {
                return null;
            }

            // A null result from the link service is treated as no error. Any returned result has
            // its Error converted into the response.
            var linkRes = linkProblemSvc.LinkToEncounter(currentUser, entity, model.EncounterIdToLinkTo.Value);
            if (linkRes == null)
                return null;

            return responseErrorAdapter.ToResponseMessage(Request, linkRes.Error);
        }

        protected override PatientProblemModel NewModel(PatientProblemBLL entity)
        {
            var model = new PatientProblemModel();
            // EncounterIdToLinkTo is excluded from mapping, so models built from an entity leave
            // it unset.
            Mapper.MapAllExcept<PatientProblemBLL>(model, entity, MapDirection.ToModel, new List<string> { nameof(PatientProblemModel.EncounterIdToLinkTo) });
            return model;
        }
    }
}
