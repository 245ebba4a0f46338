/*
 * Serves lab result detail rows through a generic paged entity controller, which supplies the
 * load, save, delete and search flow. Each CRUD override only adds its PrefAccess permission
 * before deferring to the base. Access for single rows and for pages is decided from the parent
 * lab result through the access check. Searches are filtered to one lab result, and each row is
 * mapped to a model that also receives the color helper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Principal;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Web.Models.Encounter.Lab;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Encounter.Lab;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using Serilog;

namespace TorsaNia.Web.Controllers.Api.Encounter.Lab {
    /// <summary>
    /// The type arguments tie together the entity, its API model and the search arguments that
    /// GetPreds reads.
    /// </summary>
    public class LabResultDetailController : ApiPagedEntityControllerBase<LabResultDetailBLL, LabResultDetailModel, LabResultDetailModelSearchArgs> {
        private readonly LabResultDetailColorHelper labResultDetailColorHelper;
        private readonly IAccessCheck accessCheck;
        private readonly SelveMex.Common.BLL.User.DravivelUserBLL currentUser;

        public LabResultDetailController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper, LabResultDetailColorHelper labResultDetailColorHelper, IAccessCheck accessCheck, [CurrentUser] SelveMex.Common.BLL.User.DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker) : base(finder, entityFactory, saveHelper, responseMaker) {
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
            this.labResultDetailColorHelper = labResultDetailColorHelper;
        }

        /// <summary>
        /// Each override exists to attach its permission; the behaviour itself comes from the base
        /// class.
        /// </summary>
        [PrefAccess(PrefName.ForceGetLabResultDetailPerm)]
        public override HttpResponseMessage Get(int id) {
            return base.Get(id);
        }

        [HttpPost, PrefAccess(PrefName.ForceNewLabResultDetailPerm)]
        public override HttpResponseMessage Post(LabResultDetailModel model) {
            return base.Post(model);
        }

        [HttpPut, PrefAccess(PrefName.ForceSaveLabResultDetailPerm)]
        public override HttpResponseMessage Put(LabResultDetailModel model) {
            return base.Put(model);
        }

        [HttpDelete, PrefAccess(PrefName.ForceDeleteLabResultDetailPerm)]
        public override HttpResponseMessage Delete([FromUri] int id) {
            return base.Delete(id);
        }

        /// <summary>
        /// Access follows the parent lab result, so LabResultId must be set on every detail; Value
        /// throws if it is null, as does a current user with no DravivelUserId.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(LabResultDetailBLL entity) {
            if(accessCheck.LabResult(entity.LabResultId.Value, currentUser.DravivelUserId.Value, true, true))
                return null;

            return responseMaker.CreateForbiddenResponse<LabBLL>(Request, entity.LabResultId.Value);
        }

        protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<LabResultDetailBLL> entities) {
            // All stops at the first detail the user can't reach, and the whole set is then
            // refused with one message; an empty set passes. As in the single check, each
            // LabResultId and the user's DravivelUserId must be non-null.
            if (entities.All(e => accessCheck.LabResult(e.LabResultId.Value, currentUser.DravivelUserId.Value, true, true)))
                return null;

            return responseMaker.CreateForbiddenResponse(Request, "You do not have access to one or more of the requested labs.");
        }

        protected override Predicate[] GetPreds(LabResultDetailModelSearchArgs args) {
            // The only filter is equality on the LAB_RESULT_ID column with the requested lab
            // result id.
            return new List<Predicate>() {
                new Predicate("LAB_RESULT_ID", Operator.Equal, args.LabResultId)
            }.ToArray();
        }

        protected override LabResultDetailModel NewModel(LabResultDetailBLL entity) {
            // The color helper is handed to every model built for a reply.
            return new LabResultDetailModel(entity, labResultDetailColorHelper);
        }
    }
}
