/*
 * Exposes users over HTTP: a single user by id, and a POST that returns the list of assignable
 * users. The current user reaches the controller through the [CurrentUser] constructor parameter.
 * The Tasks preference CreateTaskForAnyUser, read from IPrefMgr, decides the list's source. When
 * it is set, the list draws on every active user; otherwise it draws only on the users returned by
 * the current user's GetAllAccessibleUsers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.User;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.User
{
    public class DravivelUserController : ApiController
    {
        readonly IHTTPResponseMaker responseMaker;
        readonly IEntityFinder finder;
        readonly IPrefMgr prefMgr;
        private readonly DravivelUserBLL currentUser;

        public DravivelUserController(
            IHTTPResponseMaker responseMaker,
            IEntityFinder finder,
            IPrefMgr prefMgr,
            [CurrentUser]DravivelUserBLL currentUser)
        {
            this.responseMaker = responseMaker;
            this.finder = finder;
            this.prefMgr = prefMgr;
            this.currentUser = currentUser;
        }

        [HttpGet]
        public HttpResponseMessage Get(int id)
        {
            var user = finder.SafeLoad<DravivelUserBLL>(id);
            if(user == null)
                return responseMaker.CreateNotFoundResponse<DravivelUserBLL>(Request, id);

            return responseMaker.CreateOkResponse(Request, new DravivelUserModel(user));
        }

        [HttpPost]
        [Route("api/DravivelUser/AssignableUsers")]
        public HttpResponseMessage GetAssignableUsers(List<int?> currentlyAssigned)
        {
            // The current user always comes first, ahead of the name-sorted rest. Both branches
            // below drop the current user's id so that user is not listed twice.
            var models = new List<DravivelUserBLL>
            {
                currentUser
            };

            if (prefMgr.Tasks.CreateTaskForAnyUser)
            {
                // Besides the ACTIVE = 1 predicate passed to Search, Active is checked again in
                // memory, and a null Active counts as inactive through GetValueOrDefault.
                models.AddRange(finder.Search<DravivelUserBLL>("", true, new Predicate("ACTIVE", Operator.EQUAL, 1))
                    .Where(p => p.DravivelUserId != currentUser.DravivelUserId && p.Active.GetValueOrDefault())
                    .OrderBy(p => p.DisplayName)
                    .ToList());
            }
            else
            {
                // Sorting before filtering gives the same order as the other branch; only the
                // source of the users differs.
                models.AddRange(currentUser.GetAllAccessibleUsers()
                    .OrderBy(p => p.DisplayName)
                    .Where(p => p.DravivelUserId != currentUser.DravivelUserId && p.Active.GetValueOrDefault())
                    .ToList());
            }

            return responseMaker.CreateOkResponse(Request, models.Select(x => new DravivelUserModel(x)));
        }
    }
}
