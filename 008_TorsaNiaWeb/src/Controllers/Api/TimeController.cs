/*
 * Single GET endpoint that returns ITimeSvc.Now wrapped in an OK response, so the value comes from
 * the injected time service rather than from the clock directly.
 */
using SelveMex.Common.BLL.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api
{
    public class TimeController : ApiController
    {
        private readonly ITimeSvc timeSvc;
        private readonly IHTTPResponseMaker responseMaker;

        public TimeController(ITimeSvc timeSvc, IHTTPResponseMaker responseMaker)
        {
            this.timeSvc = timeSvc;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        public HttpResponseMessage Get()
        {
            return responseMaker.CreateOkResponse(Request, timeSvc.Now);
        }
    }
}
