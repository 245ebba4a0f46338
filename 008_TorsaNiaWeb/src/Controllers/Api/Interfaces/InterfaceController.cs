/*
 * Serves read-only HTTP endpoints over interface records: fetching one interface as a model,
 * reporting its IsDradaRa result, and listing lab interfaces. Every action uses the injected
 * finder to load or search entities and the response maker to wrap the result in an HTTP response.
 * The lab listing runs two queries: it first collects interface ids from TransformLab records,
 * then loads the interfaces with those ids.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Interfaces.Transform.Lab;
using SelveMex.Common.BLL.Medication.Signing;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.Interfaces;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Util;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Interfaces
{
    public class InterfaceController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;

        public InterfaceController(IHTTPResponseMaker responseMaker, IEntityFinder finder)
        {
            this.responseMaker = responseMaker;
            this.finder = finder;
        }

        [HttpGet]
        [Route("api/interface/{interfaceId}")]
        public HttpResponseMessage Get(int interfaceId)
        {
            // A null from SafeLoad is treated as a missing id, so the action returns a not-found
            // response for that interface id instead of failing.
            var inter = this.finder.SafeLoad<InterfaceBLL>(interfaceId);

            if (inter != null)
                return responseMaker.CreateOkResponse(this.Request, new InterfaceModel(inter));
            else
                return responseMaker.CreateNotFoundResponse<InterfaceBLL>(this.Request, interfaceId);
        }

        [HttpGet]
        [Route("api/interface/{interfaceId}/IsDradara")]
        public HttpResponseMessage CheckIsDradara(int interfaceId)
        {
            var inter = this.finder.SafeLoad<InterfaceBLL>(interfaceId);

            if (inter != null)
                return responseMaker.CreateOkResponse(this.Request, inter.IsDradaRa());
            else
                return responseMaker.CreateNotFoundResponse<InterfaceBLL>(this.Request, interfaceId);
        }

        [HttpGet]
        [Route("api/interface/LabInterfaces")]
        public HttpResponseMessage LabInterfaces()
        {
            // Takes the InterfaceId of every TransformLab record found by an empty search string;
            // the same id can appear more than once.
            var list = this.finder.Search<TransformLab>("").Select(c => c.InterfaceId).ToArray();
            // With no ids there is nothing to match, so an empty list is returned and the second
            // query with an empty In predicate never runs.
            if (!list.Any())
            {
                return responseMaker.CreateOkResponse(this.Request, new List<InterfaceModel>());
            }

            // Results are ordered by NAME and limited to the collected ids whose DIRECTION column
            // equals 1.
            var res = this.finder.SoftDeleteSearch<InterfaceBLL>("NAME", false, new Predicate("INTERFACE_ID", Operator.In, list),
                new Predicate("DIRECTION", Operator.EQ, 1));

            return responseMaker.CreateOkResponse(this.Request, res.Select(x => new InterfaceModel(x)));
        }
    }
}
