/*
 * Answers GET api/DivisionAccess/{id} with one division-access record, loaded through
 * IEntityFinder and mapped to a DivisionAccessModel.
 */
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.User;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.User
{
    public class DivisionAccessController : ApiController
    {
        private readonly IEntityFinder finder;
        private readonly IHTTPResponseMaker responseMaker;

        public DivisionAccessController(IEntityFinder finder,
                                        IHTTPResponseMaker responseMaker)
        {
            this.finder = finder;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        [Route("api/DivisionAccess/{id:int}")]
        public HttpResponseMessage Get(int id)
        {
            // An unknown id gives 404, like the other lookups.
            var da = finder.SafeLoad<DivisionAccessBLL>(id);
            // The not-found reply is built from the entity type and the id, not from a
            // hand-written message as in TaskFinderViewController.Get.
            if (da == null)
                return responseMaker.CreateNotFoundResponse<DivisionAccessBLL>(Request, id);

            // Only a loaded record reaches the model constructor, so DivisionAccessModel is never
            // given null.
            return responseMaker.CreateOkResponse(Request, new DivisionAccessModel(da));
        }
    }
}
