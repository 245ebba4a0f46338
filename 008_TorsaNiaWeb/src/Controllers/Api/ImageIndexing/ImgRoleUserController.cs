/*
 * Manages the links between image roles and users through Web API. Single-link Get, Post and Put
 * are shut off with 405 responses. Links are read as the full list for one user or one role, and
 * added in batches keyed on either side. Each batch loads its owner, appends a new link for every
 * posted id the owner does not already hold, saves the owner inside a transaction and commits,
 * then returns all of the owner's links as models.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ImageIndexing;
using TorsaNia.Web.Models.ImageIndexing;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Prefs;
using System.Linq;
using SelveMex.Common.BLL.Patient;

namespace TorsaNia.Web.Controllers.Api.ImageIndexing
{
    [PrefObjectAccess(typeof(ImgRoleBLL))]
    public class ImgRoleUserController : ApiEntityControllerBase<ImgRoleUserBLL, ImgRoleUserModel>
    {
        /// <summary>
        /// Source of the transaction that both batch saves wrap around the owner's Save and Commit.
        /// </summary>
        private readonly ITransFactory transFactory;

        public ImgRoleUserController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, ITransFactory transFactory) : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.transFactory = transFactory;
        }

        #region Methods to throw 405 error

        // Throws method not allowed error;
        public override HttpResponseMessage Get(int id)
        {
            // A 405 response is returned instead of an entity, so links are read only as the
            // per-user or per-role lists below.
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }

        // Throws method not allowed error;
        public override HttpResponseMessage Post(ImgRoleUserModel model)
        {
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }

        // Throws method not allowed error;
        public override HttpResponseMessage Put(ImgRoleUserModel model)
        {
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }
        #endregion

        [HttpGet, Route("api/ImgRoleUser/ForUser/{userId:int}"), PrefAccess(PrefName.BLL_IMG_ROLE_USER)]
        public HttpResponseMessage GetRolesForUser([FromUri] int userId)
        {
            var user = finder.SafeLoad<DravivelUserBLL>(userId);

            if (user == null)
                return responseMaker.CreateNotFoundResponse(Request, nameof(DravivelUserBLL), userId);

            // Every role link the user holds is returned, and a user with none gets an OK response
            // with an empty list.
            var models = user.AllImageRoleUsers.Select(x => new ImgRoleUserModel(x, finder));

            return responseMaker.CreateOkResponse(Request, models);
        }

        [HttpGet, Route("api/ImgRoleUser/ForRole/{roleId:int}"), PrefAccess(PrefName.BLL_IMG_ROLE_USER)]
        public HttpResponseMessage GetUsersForRole([FromUri] int roleId)
        {
            ImgRoleBLL role = finder.SafeLoad<ImgRoleBLL>(roleId);

            if (role == null)
                return responseMaker.CreateNotFoundResponse(Request, nameof(ImgRoleBLL), roleId);

            // Mirrors GetRolesForUser from the role side, building each model with the finder just
            // as NewModel does.
            var models = role.AllImageRoleUsers.Select(x => new ImgRoleUserModel(x, finder));

            return responseMaker.CreateOkResponse(Request, models);
        }

        /// <summary>
        /// Adds each posted role to the user whose id comes first in the batch,
        /// skipping roles the user already holds, and returns all of the user's role assignments.
        /// </summary>
        [HttpPost, Route("api/ImgRoleUser/Batch/ForUser"), PrefAccess(PrefName.BLL_IMG_ROLE_USER_SAVE)]
        public HttpResponseMessage BatchSaveForUser(ImgRoleUserBatchModel batch)
        {
            // Only the first user id is used and any further ids are ignored; an empty UserIds
            // list makes First throw InvalidOperationException before anything is loaded.
            var user = finder.SafeLoad<DravivelUserBLL>(batch.UserIds.First());

            if (user == null)
                return responseMaker.CreateNotFoundResponse(Request, nameof(DravivelUserBLL), batch.UserIds.First());

            using (TransBLL trans = transFactory.CreateTrans())
            {
                // Example: RoleIds 3 and 5 for a user already holding role 3 adds one link, for
                // role 5, and leaves the existing link untouched.
                foreach (var id in batch.RoleIds)
                {
                    if (user.AllImageRoleUsers.FirstOrDefault(x => x.ImgRoleId == id) == null)
                        user.AllImageRoleUsers.Add(CreateImageRoleUser(trans, id, user.DravivelUserId.Value));
                }

                // The new links are saved through the user, not one by one; Commit follows only if
                // Save returns, so an exception in Save leaves the transaction uncommitted when
                // the using block disposes it.
                user.Save(trans);
                
                trans.Commit();
            }

            // Built from the user's collection after the transaction block, so the response lists
            // both earlier and newly added links.
            var models = user.AllImageRoleUsers.Select(x => new ImgRoleUserModel(x, finder));

            return responseMaker.CreateOkResponse(Request, models);
        }

        /// <summary>
        /// Adds each posted user to the role whose id comes first in the batch,
        /// skipping users already in the role, and returns all of the role's user assignments.
        /// </summary>
        [HttpPost, Route("api/ImgRoleUser/Batch/ForRole"), PrefAccess(PrefName.BLL_IMG_ROLE_USER_SAVE)]
        public HttpResponseMessage BatchSaveForRole(ImgRoleUserBatchModel batch)
        {
            // Only the first role id is used; an empty RoleIds list makes First throw before any
            // load.
            var role = finder.SafeLoad<ImgRoleBLL>(batch.RoleIds.First());

            if (role == null)
                return responseMaker.CreateNotFoundResponse(Request, nameof(ImgRoleBLL), batch.RoleIds.First());

            using (TransBLL trans = transFactory.CreateTrans())
            {
                foreach (var id in batch.UserIds)
                {
                    // Example: UserIds 7 and 9 for a role that already has user 7 adds a single
                    // link, for user 9.
                    if (role.AllImageRoleUsers.FirstOrDefault(x => x.DravivelUserId == id) == null)
                        role.AllImageRoleUsers.Add(CreateImageRoleUser(trans, role.ImgRoleId.Value, id));
                }

                // As in BatchSaveForUser, the role's Save carries the new links, and Commit runs
                // only once it returns.
                role.Save(trans);
                
                trans.Commit();
            }

            var models = role.AllImageRoleUsers.Select(x => new ImgRoleUserModel(x, finder));

            return responseMaker.CreateOkResponse(Request, models);
        }

        protected override ImgRoleUserModel NewModel(ImgRoleUserBLL entity)
        {
            return new ImgRoleUserModel(entity, finder);
        }

        private ImgRoleUserBLL CreateImageRoleUser(TransBLL trans, int roleId, int userId)
        {
            // The new link gets only its two ids here and is not saved; both callers add it to the
            // owner's collection, and the owner's Save follows.
            var entity = entityFactory.Create<ImgRoleUserBLL>();

            entity.ImgRoleId = roleId;
            entity.DravivelUserId = userId;

            return entity;
        }
    }
}
