/*
 * Serves divisions through the generic paged entity base controller, which receives the finder,
 * factory, save helper and response maker. This class supplies two hooks for that base: GetPreds
 * adds no filters from the search arguments, and NewModel wraps each entity in a DivisionModel.
 * ForProvider also returns the active divisions that a user holds active access to. It finds them
 * in two queries, first the access rows and then the divisions themselves.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Organization;
using TorsaNia.Web.Util;

namespace TorsaNia.Web.Controllers.Api.Organization
{
    [PrefObjectAccess(typeof(DivisionBLL))]
    public class DivisionController : ApiPagedEntityControllerBase<DivisionBLL, DivisionModel, DivisionSearchArgs>
    {
        private readonly DravivelUserBLL currentUser;
        private readonly DivisionBLLFinder divFinder;

        public DivisionController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, [CurrentUser] DravivelUserBLL currentUser, DivisionBLLFinder divFinder)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.currentUser = currentUser;
            this.divFinder = divFinder;
        }
        /// <summary>
        /// The active divisions the provider (a user) has active access to, by name.
        /// </summary>
        [HttpGet]
        [Route("api/Division/ForProvider/{providerId:int}")]
        public HttpResponseMessage ForProvider(int providerId)
        {
            // Step one reads the user's active access rows and keeps their division ids, where
            // Distinct removes repeats when several rows grant the same division.
            var divisionIds = finder.Search<DivisionAccessBLL>("", new Predicate("DRAVIVEL_USER_ID", Operator.Equal, providerId),
                new Predicate("ACTIVE", Operator.Equal, true)).Select(a => a.DivisionId).Distinct().ToList();
            // Step two loads only active divisions with those ids, sorted by NAME.
            var divisions = finder.Search<DivisionBLL>("NAME", new Predicate("DIVISION_ID", Operator.In, divisionIds),
                new Predicate("ACTIVE", Operator.Equal, true));
            // Reusing NewModel gives this list the same model shape as the base controller's
            // actions.
            return responseMaker.CreateOkResponse(Request, divisions.Select(NewModel));
        }

        /// <summary>
        /// An empty array means the search arguments never narrow the base controller's queries.
        /// </summary>
        protected override Predicate[] GetPreds(DivisionSearchArgs args)
        {
            return new Predicate[] { };
        }
        protected override DivisionModel NewModel(DivisionBLL entity)
        {
            return new DivisionModel(entity);
        }
    }
}
