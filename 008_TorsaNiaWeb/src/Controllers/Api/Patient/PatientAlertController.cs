/*
 * Serves patient alerts over the Web API: the paged base controller handles the standard entity
 * requests and calls back into the overrides here for access checks, finder predicates and model
 * creation. Every access decision goes through the restricted access cache, keyed by patient id,
 * so a user reads or writes alerts only for patients they may access. Two extra routes list the
 * alert tags for one alert type and copy a single alert onto many patients inside one transaction.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Patient;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientAlertController : ApiPagedEntityControllerBase<PatientAlertBLL, PatientAlertModel, PatientAlertFinderSearchArgsModel>
    {
        /// <summary>
        /// Answers per-patient access questions for both access overrides and for the batch route.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly ITransFactory transFactory;
        public PatientAlertController(
            IEntityFinder finder,
            IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper,
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker,
            ITransFactory transFactory
        )
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.transFactory = transFactory;
        }

        /// <summary>
        /// Returning null lets the request go on; a non-null response is sent back in place of the
        /// entity.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(PatientAlertBLL entity)
        {
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }
            return null;
        }

        protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<PatientAlertBLL> entities)
        {
            // All stops at the first patient that is denied, and an empty collection gives true,
            // so no entities means no restriction response.
            var allGranted = entities.All(a => restrictedAccessCache.CurrentUserCanAccess2(a.PatientId));
            return allGranted ? null : responseMaker.CreateRestrictedAccessResponse(Request,
                                                                                    "You do not have access to one or more of the requested patient alerts.");
        }

        protected override Predicate[] GetPreds(PatientAlertFinderSearchArgsModel args)
        {
            var helper = new SearchHelper();
            // Only the patient id filter is taken from the search args.
            helper.AddPredicate(PatientAlertBLL.PropName.PatientId, args.PatientId);

            return helper.Predicates.ToArray();
        }

        protected override PatientAlertModel NewModel(PatientAlertBLL entity)
        {
            return new PatientAlertModel(entity);
        }

        [HttpGet]
        [Route("api/PatientAlert/tags/{alertType}")]
        public HttpResponseMessage GetAlertTagsByType([FromUri]PatientAlertType alertType)
        {
            // Tags are matched on the enum's integer value, because AlertType is compared with
            // (int)alertType.
            var tags =
                finder.Search<PatientAlertTagBLL>(PatientAlertTagBLL.PropName.Tag.ToString(), new Predicate(PatientAlertTagBLL.PropName.AlertType, Operator.IsEqualTo, (int)alertType))
                      .Select(x => new PatientAlertTagModel(x));
            return responseMaker.CreateOkResponse(Request, tags);
        }

        [HttpPost]
        [Route("api/PatientAlert/batch")]
        public HttpResponseMessage BatchAlerts(PatientAlertBatchModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            // Access is checked for every target patient before anything is created, so one denied
            // id rejects the whole batch and nothing is written.
            foreach (var id in model.PatientIds)
            {
                if (!restrictedAccessCache.CurrentUserCanAccess2(id))
                {
                    return responseMaker.CreateRestrictedAccessResponse(Request);
                }
            }

            var newAlert = entityFactory.Create<PatientAlertBLL>();
            model.AlertModel.MapToEntity(newAlert);
            // The template alert gets PatientId -1 before Validate; the real patient ids reach
            // BatchInsert as a separate list.
            newAlert.PatientId = -1;
            if (!newAlert.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, newAlert, ModelState);
            }

            // Commit runs only after BatchInsert returns, so an exception inside it leaves the
            // transaction uncommitted when the using block disposes it.
            using (var trans = transFactory.CreateTrans())
            {
                PatientAlertBLL.BatchInsert(trans, model.PatientIds, newAlert, entityFactory);

                trans.Commit();
            }

            return responseMaker.CreateOkResponse(Request);
        }
    }
}
