/*
 * Lists, adds and removes the members of a user group over HTTP. Each change is made in memory to
 * the group's AllDravivelUserGroupMemembers collection. The whole group is then passed to
 * WebApiSaveHelper.Save, along with a callback that maps the collection into the response.
 * NewModel is the shared mapper for every response, and it loads one extra user per member to fill
 * UserName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using System.Net.Http;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.User;
using TorsaNia.Web.Util;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.User
{
    public class DravivelUserGroupMemberController : ApiController
    {
        private IEntityFinder finder;
        private IEntityFactory factory;
        private WebApiSaveHelper saveHelper;
        private IHTTPResponseMaker responseMaker;

        public DravivelUserGroupMemberController(IEntityFinder finder, IEntityFactory factory,
            WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker)
        {
            this.finder = finder;
            this.factory = factory;
            this.saveHelper = saveHelper;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        [Route("api/DravivelUserGroupMember/forgroup/{groupId:int}")]
        public HttpResponseMessage GetForGroup([FromUri]int groupId)
        {
            // An unknown group gives a 404; a known group with no members gives an empty list.
            var group = finder.SafeLoad<DravivelUserGroupBLL>(groupId);
            if (group == null)
                return responseMaker.CreateNotFoundResponse<DravivelUserGroupBLL>(Request, groupId);

            return responseMaker.CreateOkResponse(Request,
                group.AllDravivelUserGroupMemembers.Select(NewModel));
        }

        [PrefAccess(PrefName.PREF_USER_GROUPS)]
        [HttpPost]
        [Route("api/DravivelUserGroupMember")]
        public HttpResponseMessage Add(AddUserGroupMembersModel model)
        {
            var group = finder.SafeLoad<DravivelUserGroupBLL>(model.DravivelUserGroupId);
            if (group == null)
                return responseMaker.CreateNotFoundResponse<DravivelUserGroupBLL>(Request, model.DravivelUserGroupId);

            // Ids are handled in order, and the first unknown id ends the request with a 404
            // before Save runs. Members queued for earlier ids are therefore not saved by this
            // call.
            foreach (var patientId in model.DravivelUserIds)
            {
                var member = finder.SafeLoad<DravivelUserBLL>(patientId);
                if (member == null)
                    return responseMaker.CreateNotFoundResponse<DravivelUserBLL>(Request, patientId);

                // Inactive users are skipped without an error and do not stop the loop.
                if (!member.Active.GetValueOrDefault())
                {
                    // User removed (deactivated) from security manager/ authenticator
                }
                else if (!group.AllDravivelUserGroupMemembers.Select(p => p.MemberDravivelUserId).ToList().Contains(member.DravivelUserId))
                {
                    // Membership is checked against the collection as it stands now, which
                    // includes members added earlier in this loop. So an id sent twice, or already
                    // in the group, is added only once. Example: ids [4, 4] on a group without
                    // user 4 add one member.
                    var newGroupMember = factory.Create<DravivelUserGroupMemberBLL>();
                    newGroupMember.DravivelUserGroupId = group.DravivelUserGroupId;
                    newGroupMember.MemberDravivelUserId = member.DravivelUserId;
                    group.AllDravivelUserGroupMemembers.Add(newGroupMember);
                }
            }

            // The group is saved once, after the loop, and that one Save covers every addition
            // made above.
            return saveHelper.Save(group, Request, () =>
                group.AllDravivelUserGroupMemembers.Select(NewModel));
        }

        [PrefAccess(PrefName.PREF_USER_GROUPS_DELETE)]
        [HttpDelete]
        [Route("api/DravivelUserGroupMember/{groupMemberId:int}")]
        public HttpResponseMessage Delete([FromUri]int groupMemberId)
        {
            var groupMember = finder.SafeLoad<DravivelUserGroupMemberBLL>(groupMemberId);
            if (groupMember == null)
                return responseMaker.CreateNotFoundResponse<DravivelUserGroupMemberBLL>(Request, groupMemberId);

            // The group is found through the member's own DravivelUserGroupId, so the route needs
            // only the member id.
            var group = finder.SafeLoad<DravivelUserGroupBLL>(groupMember.DravivelUserGroupId.Value);

            group.AllDravivelUserGroupMemembers.Remove(groupMember);

            return saveHelper.Save(group, Request, () =>
                group.AllDravivelUserGroupMemembers.Select(NewModel));
        }

        protected DravivelUserGroupMemberModel NewModel(DravivelUserGroupMemberBLL entity)
        {
            var model = new DravivelUserGroupMemberModel();

            // UserName is left out of the property copy because it is filled below from the member
            // user's DisplayName, looked up by MemberDravivelUserId.
            Mapper.MapAllExcept(model, entity, MapDirection.ToModel, new List<string> {"UserName"});
            var pat
                = finder.SafeLoad<DravivelUserBLL>(model.MemberDravivelUserId.Value);
            model.UserName = pat.DisplayName;

            return model;
        }
    }
}
