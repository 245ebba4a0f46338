/*
 * Searches users and user groups for the current user, by a name prefix or by a list of user IDs.
 * Both kinds come back as UserGroupModel entries in one list. Every user in the result, whether
 * found directly or as a group member, must be in a division the current user can access. A group
 * is included only when the current user owns it or it is shared, and only when at least one of
 * its members passes the division check.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.User;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.User {
    public class UserGroupController : ApiController {
        private readonly IEntityFinder finder;
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;

        public UserGroupController(
            IEntityFinder finder,
            [CurrentUser] DravivelUserBLL currentUser,
            IHTTPResponseMaker responseMaker
        ) {
            this.finder = finder;
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        public HttpResponseMessage Get([FromUri] UserGroupSearchArgs searchArgs) {
            // Model-binding errors and the arguments' own Validate check both end in a bad request
            // that returns the arguments and the ModelState.
            if (!ModelState.IsValid || !searchArgs.Validate()) {
                return responseMaker.CreateBadRequestResponse(this.Request, searchArgs, this.ModelState);
            }

            List<UserGroupModel> res = new List<UserGroupModel>();

            // A name takes precedence, so when it is set UserIds is ignored. When neither is set
            // the list stays empty and an OK response with no entries goes back.
            if (!string.IsNullOrEmpty(searchArgs.Name)) {
                // The two name tests sit under one parent predicate, the second joined with OR, so
                // a search for "Jo" matches both John Smith and Mary Jones.
                Predicate pred = new Predicate(true);
                pred.Predicates.Add(new Predicate("FIRST_NAME", Operator.BEGINS_WITH, searchArgs.Name));
                pred.Predicates.Add(new Predicate("LAST_NAME", Operator.BEGINS_WITH, searchArgs.Name) {
                    Connector = Connector.OR
                });
                List<DravivelUserBLL> users = finder.Search<DravivelUserBLL>("", true, pred);
                foreach (DravivelUserBLL u in users) {
                    if (currentUser.CanAccessDivision(u.DivisionId.Value)) {
                        res.Add(new UserGroupModel(u));
                    }
                }


                List<DravivelUserGroupBLL> groups = finder.Search<DravivelUserGroupBLL>("", false,
                    new Predicate("NAME", Operator.BEGINS_WITH, searchArgs.Name));
                foreach (DravivelUserGroupBLL g in groups) {
                    // Skips groups owned by someone else unless Shared is exactly true; a null
                    // Shared counts as not shared.
                    if (g.OwnerDravivelUserId != currentUser.DravivelUserId && g.Shared != true) {
                        continue;
                    }

                    UserGroupModel m = new UserGroupModel(g);
                    foreach (DravivelUserGroupMemberBLL mem in g.AllDravivelUserGroupMemembers) {
                        // Each member is loaded separately, one lookup per member, so that the
                        // member's division can be checked.
                        DravivelUserBLL user = finder.Load<DravivelUserBLL>(mem.MemberDravivelUserId.Value);
                        if (currentUser.CanAccessDivision(user.DivisionId.Value)) {
                            UserInfoModel infoModel = new UserInfoModel(user);
                            m.Users.Add(infoModel);
                        }
                    }

                    // A group whose members all fall outside the user's divisions is left out
                    // entirely.
                    if (m.Users.Count > 0) {
                        res.Add(m);
                    }
                }
            }
            else if (searchArgs.UserIds.Count > 0) {
                // All the IDs go into a single IN search, and the results get the same division
                // filter as the name branch.
                finder.Search<DravivelUserBLL>("", true,
                    new Predicate("DRAVIVEL_USER_ID", Operator.IN, searchArgs.UserIds)).ForEach(u =>
                {
                    if (currentUser.CanAccessDivision(u.DivisionId.Value)) {
                        res.Add(new UserGroupModel(u));
                    }
                });
            }

            return responseMaker.CreateOkResponse(this.Request, res);
        }
    }
}
