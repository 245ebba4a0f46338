/*
 * Returns details about the user making the request: the full user model, or just that user's
 * global restricted access setting. Both come from the user injected through the CurrentUser
 * attribute, with no database lookup in this controller.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.User;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.User
{
    public class CurrentUserController : ApiController
    {
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;

        public CurrentUserController(
            [CurrentUser] DravivelUserBLL currentUser,
            IHTTPResponseMaker responseMaker
        )
        {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
        }

        /// <summary>
        /// Returns Details of the current user.
        /// </summary>
        [HttpGet, Route("api/currentuser")]
        public HttpResponseMessage Get()
        {
            // The model is built straight from the injected user.
            return responseMaker.CreateOkResponse(Request, new DravivelUserModel(this.currentUser));
        }

        /// <summary>
        /// Get the global restricted access value for the current user.
        /// </summary>
        [HttpGet, Route("api/currentuser/globalrestrictedaccess")]
        public HttpResponseMessage GlobalRestrictedAccess()
        {
            // GetValueOrDefault turns an unset value into the type's default, so the client never
            // receives null here.
            return responseMaker.CreateOkResponse(Request, this.currentUser.GlobalRestrictedAccess.GetValueOrDefault());
        }
    }
}
