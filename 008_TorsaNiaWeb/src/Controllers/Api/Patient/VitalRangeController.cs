/*
 * Provides a single GET endpoint that returns the vital range settings as a VitalRangeModel, or a
 * no-content response when no vital range record exists.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(VitalRangeBLL))]
    public class VitalRangeController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;

        public VitalRangeController(
            IEntityFinder finder, IHTTPResponseMaker responseMaker)
        {
            this.finder = finder;
            this.responseMaker = responseMaker;
        }

        [Route("api/vitalrange")]
        [HttpGet]
        public HttpResponseMessage GetRanges()
        {
            // All vital range records are loaded, but only the first in LoadAll order is returned.
            var range = finder.LoadAll<VitalRangeBLL>().FirstOrDefault();

            if (range == null)
            {
                return responseMaker.CreateNoContentResponse(Request);
            }

            return responseMaker.CreateOkResponse(Request, new VitalRangeModel(range));
        }
    }
}
