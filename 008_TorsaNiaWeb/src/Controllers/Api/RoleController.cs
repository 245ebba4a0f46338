/*
 * Single GET endpoint that returns the name of the current user's role, read from the user object
 * injected through the CurrentUser attribute and wrapped in an OK response; it does no lookup of
 * its own.
 */
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api
{
    [CoverageExcludeAttribute]
    public class RoleController : ApiController
    {
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;

        public RoleController([CurrentUser] DravivelUserBLL currentUser, IHTTPResponseMaker responseMaker)
        {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        public HttpResponseMessage Get()
        {
            return responseMaker.CreateOkResponse(Request, currentUser.Role.Name);
        }
    }
}
