/*
 * Serves read-only provider data: one provider by id, all providers optionally filtered by active
 * state, and the DradaRaRegistration records of one user. Each endpoint queries IEntityFinder and
 * maps the results to view models.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.User;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.User
{
    public class ProviderViewController: ApiController
    {
        private readonly IEntityFinder finder;
        private readonly IHTTPResponseMaker responseMaker;

        public ProviderViewController(IEntityFinder finder, IHTTPResponseMaker responseMaker)
        {
            this.finder = finder;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        [Route("api/ProviderView/{id:int}")]
        public HttpResponseMessage Get(int id)
        {
            // The record is loaded as a DravivelUserBLL and then cast with as. An existing user
            // who is not a ProviderBLL therefore also gets a 404, the same as a missing id.
            var provider = finder.SafeLoad<DravivelUserBLL>(id) as ProviderBLL;

            if (provider == null)
                return responseMaker.CreateNotFoundResponse<ProviderBLL>(Request, id);

            return responseMaker.CreateOkResponse(Request, new ProviderViewModel(provider));
        }

        [HttpGet]
        [Route("api/ProviderView/{active:bool?}")]
        public HttpResponseMessage Get(bool? active = null)
        {
            var predicates = new List<Predicate>();
            // With no active value the predicate list stays empty and all providers are returned;
            // true or false adds an ACTIVE equality filter. An integer segment matches the
            // {id:int} route instead, so the two Get overloads do not clash.
            if (active.HasValue)
            {
                predicates.Add(new Predicate("ACTIVE", Operator.EQUAL, active));
            }
            var providers = finder.Search<ProviderBLL>("LAST_NAME", false, predicates.ToArray());

            return responseMaker.CreateOkResponse(Request, providers.Select(p => new ProviderViewModel(p)));
        }

        [HttpGet]
        [Route("api/ProviderView/{id:int}/spis")]
        public HttpResponseMessage GetSpis(int id)
        {
            var predicates = new List<Predicate>();
                predicates.Add(new Predicate("DRAVIVEL_USER_ID", Operator.EQUAL, id));
            // Unlike Get, there is no existence check on id here, so the 200 reply carries
            // whatever the search returns.
            var spis = finder.Search<DradaRaRegistrationBLL>("SPI", false, predicates.ToArray());

            return responseMaker.CreateOkResponse(Request, spis.Select(p => new DradaRaRegistrationViewModel(p)));
        }


    }
}
