/*
 * Serves lab results over Web API by overriding the access checks, search predicates and model
 * creation of a paged entity base controller. Each per-entity path goes through CheckEntityAccess,
 * which returns null to allow and a forbidden response to deny, and callers return any non-null
 * result at once. Extra routes build an unsaved result from a lab's template, toggle portal
 * publishing, and render sanitized HTML for a whole result or a single detail. The HTML route
 * reads a serialized template from clinical preferences and uses a default template when none is
 * stored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using TorsaNia.Web.Models.Encounter.Lab;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Util.Html;
using TorsaNia.Web.Models.Lab;
using SelveMex.Common.BLL.Util;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.Web.Controllers.Api.Encounter.Lab
{
    [PrefObjectAccess(typeof(LabResultBLL))]
    public class LabResultController : ApiPagedEntityControllerBase<LabResultBLL, LabResultModel, LabResultSearchArgs>
    {
        private readonly IAccessCheck accessCheck;
        private readonly DravivelUserBLL currentUser;
        private readonly IPrefMgr prefMgr;
        private readonly ISanitizer sanitizer;
        private readonly LabResultDetailColorHelper labResultDetailColorHelper;
        private readonly ITimeSvc timeSvc;

        public LabResultController(IEntityFinder finder, IEntityFactory ef, WebApiSaveHelper saveHelper, IAccessCheck accessCheck, [CurrentUser] DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker, IPrefMgr prefMgr, ISanitizer sanitizer, LabResultDetailColorHelper labResultDetailColorHelper, ITimeSvc timeSvc)
            : base(finder, ef, saveHelper, responseMaker)
        {
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
            this.prefMgr = prefMgr;
            this.sanitizer = sanitizer;
            this.labResultDetailColorHelper = labResultDetailColorHelper;
            this.timeSvc = timeSvc;
        }

        /// <summary>
        /// Returns null to allow access. New entities pass without a lab check, while existing ones
        /// need access to their parent lab, with self and provider access allowed; LabId.Value
        /// assumes the lab id is set.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(LabResultBLL entity)
        {
            // We're creating a new entity. Allow this response.
            if (entity.IsNew)
            {
                return null;
            }

            if (accessCheck.Lab(entity.LabId.Value, currentUser.DravivelUserId.Value, allowSelf: true, allowProvider: true))
            {
                return null;
            }

            return responseMaker.CreateForbiddenResponse<LabBLL>(Request, entity.LabId.Value);
        }

        protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<LabResultBLL> entities)
        {
            // All stops at the first lab that fails, and an empty sequence passes. Unlike the
            // single-entity check, new entities get no exemption here.
            if (entities.All(e => accessCheck.Lab(e.LabId.Value, currentUser.DravivelUserId.Value, allowSelf: true, allowProvider: true)))
            {
                return null;
            }

            return responseMaker.CreateForbiddenResponse(Request, "You do not have access to one or more of the requested labs.");
        }

        [HttpPut]
        [PrefAccess( PrefName.WebApiAccessLabResultUpdate )]
        public override HttpResponseMessage Put(LabResultModel model)
        {
            return base.Put(model);
        }

        [HttpGet]
        [Route("api/LabResult/newModel/{labId:int}")]
        [PrefAccess(PrefName.WebApiAccessLabResultCreate)]
        public HttpResponseMessage GetNewModelFromLab(int labId)
        {
            // The lab access check runs before the lab is loaded, so a forbidden caller gets the
            // forbidden response for the requested id.
            if (!accessCheck.Lab(labId, currentUser.DravivelUserId.Value, allowSelf: true, allowProvider: true))
            {
                return responseMaker.CreateForbiddenResponse<LabBLL>(Request, labId);
            }

            var lab = finder.SafeLoad<LabBLL>(labId);
            // The result is built from the lab's template and stamped with the current time, and
            // it is only wrapped in a model and returned, not saved here.
            var newLabResult = LabResultHelper.CreateLabResultFromTemplate(lab, timeSvc.Now, entityFactory, finder);

            return responseMaker.CreateOkResponse(Request, new LabResultModel(newLabResult, labResultDetailColorHelper));
        }

        [HttpPut]
        [Route("api/LabResult/togglepublish")]
        [PrefAccess(PrefName.WebApiAccessLabResultUpdate)]
        public HttpResponseMessage Publish(LabResultTogglePublishModel model)
        {
            // A missing result yields not-found before any access check is made.
            var lr = finder.SafeLoad<LabResultBLL>(model.LabResultId);
            if (lr == null)
            {
                return responseMaker.CreateNotFoundResponse<LabResultBLL>(Request, model.LabResultId);
            }

            var forbiddenMessage = CheckEntityAccess(lr);
            if (forbiddenMessage != null)
            {
                return forbiddenMessage;
            }

            
            // When the flag already matches, the method returns OK without saving, so the row
            // version and reason from the request are ignored.
            if (lr.PublishedToPortal == model.Publish)
            {
                // Already in the requested state. Return success.
                return responseMaker.CreateOkResponse(Request, new LabResultModel(lr));
            }

            // The caller's row version is set on the entity before the fields change and are
            // saved.
            lr.SetRowVersion(model.RowVersion);
            lr.PublishedToPortal = model.Publish;
            // The reason is kept only when unpublishing. For example, Publish=false keeps
            // model.DoNotPublishReason, while Publish=true clears it to an empty string.
            lr.DoNotPublishReason = lr.PublishedToPortal == false ? model.DoNotPublishReason : "";

            // The model factory is passed as a delegate, so the response model is built by the
            // save helper rather than before the save.
            return saveHelper.Save(lr, Request, () => new LabResultModel(lr));
        }

        [HttpGet]
        [Route("api/LabResult/{labResultId}/resultsHtml")]
        [PrefAccess(PrefName.WebApiAccessLabResultCreate)]
        public HttpResponseMessage GenerateResultHtml(int labResultId)
        {
            // A null detail id means the HTML covers every detail of the result.
            return InternalGenerateResultHtml(labResultId, null);
        }


        [HttpGet]
        [Route("api/LabResult/{labResultId}/resultsHtml/{labResultDetailId}")]
        [PrefAccess(PrefName.WebApiAccessLabResultCreate)]
        public HttpResponseMessage GenerateResultHtml(int labResultId, int labResultDetailId)
        {
            return InternalGenerateResultHtml(labResultId, labResultDetailId);
        }

        /// <summary>
        /// NonAction stops Web API from exposing this public method as an endpoint; only the two
        /// routed overloads reach it.
        /// </summary>
        [NonAction]
        public HttpResponseMessage InternalGenerateResultHtml(int labResultId, int? labResultDetailId)
        {
            // Get Lab Result
            var labresult = finder.SafeLoad<LabResultBLL>(labResultId);
            if (labresult == null)
            {
                return responseMaker.CreateNotFoundResponse<LabResultBLL>(Request, labResultId);
            }

            // Check Entity Rights
            // We are using the Get rule for checking the permissions
            var responseMessage = CheckEntityAccess(labresult);
            if (responseMessage != null)
            {
                return responseMessage;
            }

            // Prepare result detail list
            var detailList = labresult.AllLabResultDetails.ToList();

            // If result detail is provided
            if (labResultDetailId != null)
            {
                // Check and return unique
                detailList = labresult.AllLabResultDetails.Where(d => d.LabResultDetailId == labResultDetailId).ToList();
                // The detail must belong to this result. For example, detail id 7 on a result
                // whose details are 3 and 4 gives an empty list and a not-found for the detail.
                if (!detailList.Any())
                {
                    return responseMaker.CreateNotFoundResponse<LabResultDetailBLL>(Request, labResultDetailId.Value);
                }
            }

            // Template
            var template = prefMgr.Clinical.LabResultsTemplate == null 
                ? new LabResultTemplate() 
                : SerializationHelper.ObjectFromByteArray<LabResultTemplate>(prefMgr.Clinical.LabResultsTemplate);

            // Entity
            var lab = finder.SafeLoad<LabBLL>(labresult.LabId.Value);

            // Generate
            var html = LabResultNoteGenerator.Generate(labresult, detailList, template, lab);
            // The generated HTML is passed through the sanitizer before it is returned.
            html = sanitizer.Sanitize(html);

            // The HTML is wrapped in a single-value object rather than returned as a bare string
            // body.
            return responseMaker.CreateOkResponse(Request, new SingleValueResponse<string> 
            { 
                Value = html
            });

        }

        /// <summary>
        /// The only filter is LAB_ID. With no LabId in the arguments, an empty array is returned
        /// and no predicates are applied.
        /// </summary>
        protected override Predicate[] GetPreds(LabResultSearchArgs args)
        {
            var preds = new List<Predicate>();

            if (args.LabId.HasValue)
            {
                preds.Add(new Predicate("LAB_ID", Operator.isEqualTo, args.LabId));
            }
            return preds.ToArray();
        }

        protected override LabResultModel NewModel(LabResultBLL entity)
        {
            // Unlike GetNewModelFromLab, the model is built without the detail color helper.
            return new LabResultModel(entity);
        }
    }
}
