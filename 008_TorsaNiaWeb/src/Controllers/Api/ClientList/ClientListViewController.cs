/*
 * Serves the client list screen: a POST search plus GET lookups for default arguments, users and
 * appointment groups. The search validates the posted model, copies its filters into service
 * arguments through BuildFromModel, runs the client list service and passes the results through
 * ApplyRestrictedCheck with the restricted-access cache. Each result then becomes a view model
 * carrying a CanAccess flag. The lookup endpoints project users or appointment series into
 * LookupItem rows so the screen can fill its filter dropdowns.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ClientList;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Util;
using TorsaNia.Web.Models.ClientList;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.BLL.Caseload;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Web.Controllers.Api.ClientList
{
    public class ClientListViewController : ApiController
    {
        protected readonly IEntityFinder finder;
        protected readonly ITransFactory transFactory;
        private readonly IPrefMgr prefMgr;
        protected readonly IHTTPResponseMaker responseMaker;
        protected readonly ClientWPHelper clientWPHelper;
        protected readonly DravivelUserBLL currentUser;
        private readonly ClientListViewSvc clientListSvc;
        private readonly IRestrictedAccessCache accessCache;

        public ClientListViewController(
            IEntityFinder finder,
            ITransFactory transFactory,
            IPrefMgr prefMgr,
            IHTTPResponseMaker responseMaker,
            ClientWPHelper clientWPHelper,
            [CurrentUser] DravivelUserBLL currentUser,
            ClientListViewSvc clientListSvc,
            IRestrictedAccessCache accessCache)
        {
            this.finder = finder;
            this.transFactory = transFactory;
            this.prefMgr = prefMgr;
            this.responseMaker = responseMaker;
            this.clientWPHelper = clientWPHelper;
            this.currentUser = currentUser;
            this.clientListSvc = clientListSvc;
            this.accessCache = accessCache;
        }
        
        [HttpPost]
        [Route("api/clientlist")]
        [PrefAccess(PrefName.COUNSELING_Access)]
        public HttpResponseMessage Get(ClientListViewArgsModel args)
        {
            // An invalid model returns a bad request that echoes the arguments back, and no search
            // runs.
            if (!args.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, args);
            }

            var results = clientListSvc.Search(BuildFromModel(args))
                .ApplyRestrictedCheck(accessCache);

            var clientModels = new List<ClientListViewModel>();
            foreach (var result in results)
            {
                var model = new ClientListViewModel(result);
                // CheckRestricted(true) returns a nullable bool, so a null result is treated as no
                // access and CanAccess becomes false.
                model.CanAccess = result.CheckRestricted(true) ?? false;
                clientModels.Add(model);
            }

            return responseMaker.CreateOkResponse(Request, clientModels);
        }
        
        [HttpGet]
        [Route("api/clientlist/defaultargs")]
        public HttpResponseMessage GetDefaultArgs()
        {
            // Only Active is set, so by default the screen searches active clients and leaves
            // every other filter at its default value.
            var args = new ClientListViewArgs 
            { 
                Active = true
            };
            return responseMaker.CreateOkResponse(Request, args);
        }
        
        [HttpGet]
        [Route("api/clientlist/users/")]
        [PrefAccess(PrefName.COUNSELING_Access)]   
        public HttpResponseMessage GetUsers()
        {
            // Which users are returned depends on both the current user and the counseling
            // ClientListAccess preference. A null Active becomes false, and the list is sorted by
            // display name and materialized before it is returned.
            var users = clientWPHelper.GetUsers(currentUser, prefMgr.Counseling.ClientListAccess)
                .Select(x => new LookupItem
                {
                    Id = x.DravivelUserId,
                    Description = x.DisplayName,
                    Active = x.Active ?? false,
                    RowVersion = x.RowVersion
                })
                .OrderBy(x => x.Description)
                .ToList();

            return responseMaker.CreateOkResponse(Request, users);
        }

        [HttpGet]
        [Route("api/clientlist/groups/{dravivelUserId:int}")]
        [PrefAccess(PrefName.COUNSELING_Access)]
        public HttpResponseMessage GetGroups(int dravivelUserId)
        {
            // Unlike GetUsers, this projection is neither sorted nor materialized; it stays a
            // deferred query and is handed to the response maker as it is, so groups keep the
            // helper's order.
            var groups = clientWPHelper.GetProviderGroupApptSeries(dravivelUserId)
                .Select(x => new LookupItem
                {
                    Id = x.AppointmentSeriesId,
                    Description = x.Name,
                    Active = x.Active ?? false,
                    RowVersion = x.RowVersion
                });

            return responseMaker.CreateOkResponse(Request, groups);
        }

        [NonAction]
        public ClientListViewArgs BuildFromModel(ClientListViewArgsModel model)
        {
            var args = new ClientListViewArgs
            {
                Active = model.Active,
                AlertTagId = model.AlertTagId,
                AlertText = model.AlertText,
                AppointmentSeriesId = model.AppointmentSeriesId,
                ClientStatusId = model.ClientStatusId,
                DravivelUserId = model.DravivelUserId
            };
            return args;
        }
    }
}
