/*
 * Returns the transform view of one lab for a caller holding the transform-views edit preference.
 * The current user's access to the lab is checked before the service lookup. A denied lab
 * therefore gets forbidden even when no view exists for it. An allowed lab with no view gets
 * not-found, reported against LabBLL and the lab id.
 */
namespace TorsaNia.Web.Controllers.Api.Lab
{
    using System.Net.Http;
    using System.Web.Http;

    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Access;
    using SelveMex.Common.BLL.Encounter;
    using SelveMex.Common.BLL.Interfaces.Transform.Lab;
    using SelveMex.Common.BLL.Prefs;
    using SelveMex.Common.BLL.User;
    using SelveMex.Common.Shared.DI;

    using TorsaNia.Web.Models.Lab;
    using TorsaNia.Web.Util;

    using EvmeTra.WebAPI.Common.Util.Http;

    public class TransformLabViewController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;

        private readonly DravivelUserBLL currentUser;

        private readonly IAccessCheck accessCheck;

        private readonly TransformLabViewSvc labViewSvc;

        public TransformLabViewController(
            IHTTPResponseMaker responseMaker,
            [CurrentUser] DravivelUserBLL currentUser,
            IAccessCheck accessCheck,
            TransformLabViewSvc labViewSvc)
        {
            this.responseMaker = responseMaker;
            this.currentUser = currentUser;
            this.accessCheck = accessCheck;
            this.labViewSvc = labViewSvc;
        }

        [HttpGet]
        [Route("api/transformlabview/{labId}")]
        [PrefAccess(PrefName.TransformViewsEdit)]
        public HttpResponseMessage Get(int labId)
        {
            // The check runs first so an inaccessible lab gives no hint of whether a view exists.
            // The current user's id must have a value.
            if (!this.accessCheck.Lab(labId, this.currentUser.DravivelUserId.Value, checkPrefGroup: true))
            {
                return this.responseMaker.CreateForbiddenResponse<LabBLL>(this.Request, labId);
            }

            // A null from the service is the only case that reaches the not-found response at the
            // end.
            var transformLabView = this.labViewSvc.GetTransformLabView(labId);
            if (transformLabView != null)
            {
                return this.responseMaker.CreateOkResponse(this.Request, new TransformLabViewModel(transformLabView));
            }

            return this.responseMaker.CreateNotFoundResponse<LabBLL>(this.Request, labId);
        }
    }
}
