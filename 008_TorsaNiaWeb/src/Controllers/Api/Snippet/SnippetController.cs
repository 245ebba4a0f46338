/*
 * Serves snippet records over the web API and adds rules for institutional snippets on top of the
 * paged entity base controller. Get and Delete load the snippet through SnippetFinder. Post and
 * Put check the incoming model and then hand off to the base, which calls MapToEntity to copy
 * fields onto the entity. The SnippetInstitutionalAdmin preference gates adding, editing and
 * deleting institutional snippets. The injected current user decides which divisions may read a
 * snippet and which rows the paged search returns. Division links are rebuilt from the model each
 * time MapToEntity runs.
 */
using System.Net.Http;
using SelveMex.Common.BLL.Encounter.Charting;
using TorsaNia.Web.Models.Snippet;
using System.Linq;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using static SelveMex.Common.BLL.Prefs.PrefName;

namespace TorsaNia.Web.Controllers.Api.Snippet {
    [PrefObjectAccess((typeof(SnippetBLL)))]
    public class SnippetController : ApiPagedEntityControllerBase<SnippetBLL, SnippetModel, SnippetSearchArgs>
    {
        /// <summary>
        /// Source of the SnippetInstitutionalAdmin flag that Post, Put, Delete and MapToEntity each
        /// check before touching an institutional snippet.
        /// </summary>
        private readonly IPrefMgr prefMgr;
        private readonly SnippetFinder snippetFinder;
        /// <summary>
        /// The requesting user, which supplies the division access test in Get and the user ID that
        /// limits the search in GetPreds.
        /// </summary>
        private readonly DravivelUserBLL currentUser;

        public SnippetController(
            IEntityFinder finder,
            IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker,
            SnippetFinder snippetFinder,
            IPrefMgr prefMgr,
            [CurrentUser] DravivelUserBLL currentUser
        )
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.snippetFinder = snippetFinder;
            this.prefMgr = prefMgr;
            this.currentUser = currentUser;
        }

        [PrefAccess(PmaSharedObjects_VWFrame_Snippets_Selector)]
        public override HttpResponseMessage Get(int id)
        {
            // A missing ID is reported as a bad request, not as not found.
            SnippetBLL entity = snippetFinder.GetSnippetById(id);

            if (entity == null)
            {
                return responseMaker.CreateBadRequestResponse(this.Request, "Cannot find Snippet with ID of " + id);
            }

            bool userMemberOfDivision = false;

            // Stops at the first division the user can access, since one is enough; with no
            // division links the flag stays false.
            foreach (SnippetDivisionBLL divisionBll in entity.AllSnippetDivisions)
            {
                if (currentUser.CanAccessDivision(divisionBll.DivisionId.Value))
                {
                    userMemberOfDivision = true;
                    break;
                }
            }

            // Only institutional snippets are held to the division test, and a non-institutional
            // one is returned whatever its divisions. An institutional snippet with no division
            // links is therefore refused to everyone.
            if(entity.Institutional == true && !userMemberOfDivision)
                return responseMaker.CreateForbiddenResponse(this.Request,
                    "Cannot access any of the Divisions this Snippet is assigned to");
            
            return responseMaker.CreateOkResponse(this.Request, NewModel(entity));
        }

        [PrefAccess(PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Add)]
        public override HttpResponseMessage Post(SnippetModel model)
        {
            // Checks the flag on the posted model, so a user without the admin preference can
            // still add personal snippets.
            if (model.Institutional == true && !prefMgr.Clinical.SnippetInstitutionalAdmin)
            {
                return responseMaker.CreateBadRequestResponse(this.Request,
                    "You do not have the privileges to add Institutional Snippets.");
            }

            return base.Post(model);
        }

        [PrefAccess(PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Edit)]
        public override HttpResponseMessage Put(SnippetModel model)
        {
            // This checks the model's new flag and MapToEntity checks the stored one, so a
            // non-admin can neither mark a snippet institutional nor edit one that already is.
            if (model.Institutional == true && !prefMgr.Clinical.SnippetInstitutionalAdmin)
            {
                return responseMaker.CreateBadRequestResponse(this.Request,
                    "You do not have the privileges to edit Institutional Snippets.");
            }

            return base.Put(model);
        }

        [PrefAccess(PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Delete)]
        public override HttpResponseMessage Delete(int id)
        {
            SnippetBLL entity = snippetFinder.GetSnippetById(id);

            if (entity == null)
            {
                return responseMaker.CreateBadRequestResponse(this.Request, "Cannot find Snippet with ID of " + id);
            }

            // The stored entity's flag is checked because Delete receives only an ID.
            if (entity.Institutional == true && !prefMgr.Clinical.SnippetInstitutionalAdmin)
            {
                return responseMaker.CreateBadRequestResponse(this.Request,
                    "You do not have the privileges to delete Institutional Snippets.");
            }

            return base.Delete(id);
        }

        // The user's own snippets and the institution's, of the type asked for.
        protected override Predicate[] GetPreds(SnippetSearchArgs args) => new[]
        {
            new Predicate("SNIPPET_TYPE", Operator.Equal, (int)args.SnippetType),
            new Predicate("CASE WHEN INSTITUTIONAL = 1 THEN 0 ELSE DRAVIVEL_USER_ID END", Operator.In, new[] { 0, currentUser.DravivelUserId.Value })
        };

        protected override SnippetModel NewModel(SnippetBLL entity)
        {
            return new SnippetModel(entity);
        }

        protected override void MapToEntity(SnippetModel model, SnippetBLL entity)
        {
            // MapToEntity returns nothing, so the refusal is thrown as an HttpResponseException
            // that carries the bad-request response out to the caller.
            if (entity.Institutional == true && !prefMgr.Clinical.SnippetInstitutionalAdmin)
            {
                throw new HttpResponseException(responseMaker.CreateBadRequestResponse(this.Request,
                    "You do not have the privileges to edit Institutional Snippets."));
            }

            base.MapToEntity(model, entity);

            // All existing division links are dropped before any from the model are added, so a
            // save replaces the set instead of merging with it.
            if (entity.AllSnippetDivisions.Any())
            {
                entity.AllSnippetDivisions.RemoveAll();
            }

            // Only admins get the model's division IDs written back; for anyone else the links
            // cleared above stay empty after the save.
            if (prefMgr.Clinical.SnippetInstitutionalAdmin)
            {
                model.DivisionsIds.ForEach(x =>
                {
                    SnippetDivisionBLL divBll = this.entityFactory.Create<SnippetDivisionBLL>();
                    divBll.DivisionId = x;
                    entity.AllSnippetDivisions.Add(divBll);
                });
            }
        }
    }
}
