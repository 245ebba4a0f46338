/*
 * Serves read-only GET access to appointment tags, either one tag by id or the full list. Each tag
 * is wrapped in an AppointmentTagModel before the injected response maker builds the reply. Both
 * actions read through the injected finder, and a missing id produces a not-found response instead
 * of an OK one.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class AppointmentTagController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IEntityFinder finder;

        public AppointmentTagController(IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache, IEntityFinder finder)
        {
            this.responseMaker = responseMaker;
            this.restrictedAccessCache = restrictedAccessCache;
            this.finder = finder;
        }

        // GET api/appointmenttag/5
        [HttpGet]
        public HttpResponseMessage Get(int id)
        {
             // A null result from SafeLoad is treated as an absent tag and answered with not-found
             // carrying the requested id.
             AppointmentTagBLL appointmentTag = finder.SafeLoad<AppointmentTagBLL>(id);
            if (appointmentTag == null)
            {
                return responseMaker.CreateNotFoundResponse<AppointmentTagBLL>(Request, id);
            }

            return responseMaker.CreateOkResponse(Request, new AppointmentTagModel(appointmentTag));
        }

        // GET api/appointmenttag
        [HttpGet]
        [Route("api/AppointmentTag")]
        public HttpResponseMessage Get()
        {
            var appointmentTags = finder.LoadAll<AppointmentTagBLL>();

            // The projection is deferred, so models are built only when the sequence is enumerated
            // while the response is produced.
            return responseMaker.CreateOkResponse(Request, appointmentTags.Select(x => new AppointmentTagModel(x)));
        }
    }
}
