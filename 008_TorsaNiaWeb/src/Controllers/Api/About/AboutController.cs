/*
 * Builds a short status record for the caller and returns it as an OK response. The record holds
 * the current user's name, the name of that user's role, and the version of the assembly that
 * holds PatientBLL.
 */
#region Using Directives

using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.About;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Web.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.About
{
    public class AboutController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly DravivelUserBLL currentUser;

        public AboutController(IHTTPResponseMaker responseMaker, [CurrentUser]DravivelUserBLL currentUser)
        {
            this.responseMaker = responseMaker;
            this.currentUser = currentUser;
        }

        [HttpGet]
        public System.Net.Http.HttpResponseMessage Get()
        {
            // The null-conditional operators let this succeed with no current user or no role.
            // UserName and Role then come back null, while APIVersion is still filled in.
            var about = new AboutModel()
            {
                UserName = this.currentUser?.UserName,
                Role = this.currentUser?.Role?.Name,
                APIVersion = typeof(PatientBLL).Assembly.GetName().Version.ToString()
            };
            return this.responseMaker.CreateOkResponse(this.Request, about);
        }
    }
}
