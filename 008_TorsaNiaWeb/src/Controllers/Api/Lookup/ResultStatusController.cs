using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class ResultStatusController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;

        public ResultStatusController(IHTTPResponseMaker responseMaker, IEntityFinder finder)
        {
            this.responseMaker = responseMaker;
            this.finder = finder;
        }

        /// <summary>
        /// The result statuses of one type (lab or radiology), inactive ones included: the editors
        /// keep an inactive status only where a result still holds it.
        /// </summary>
        [HttpGet]
        [Route("api/ResultStatus/type/{type:int}")]
        public HttpResponseMessage ListByType(ResultStatusType type)
        {
            var statuses = finder.Search<ResultStatusBLL>("NAME", new Predicate("RESULT_STATUS_TYPE", Operator.Equal, (int)type));
            return responseMaker.CreateOkResponse(Request, statuses.Select(s => new ResultStatusModel(s)));
        }
    }
}
