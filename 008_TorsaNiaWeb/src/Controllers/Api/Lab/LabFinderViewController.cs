/*
 * Searches lab finder views for the current user and returns them as models, newest order date
 * first. Before the search, the cross-division flag is replaced with the clinical preference and
 * IncludeRestricted is forced to false, so any query-string values for them are overwritten. Every
 * result must then pass a per-lab access check for the current user. A single denied lab turns the
 * whole response into forbidden, with no partial list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Lab;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lab
{
    [PrefObjectAccess(typeof(LabBLL))]
    public class LabFinderViewController : ApiController
    {
        private readonly LabFinderViewSvc labFinderViewSvc;
        private readonly IPrefMgr prefMgr;
        private readonly IAccessCheck accessCheck;
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;

        public LabFinderViewController(
            LabFinderViewSvc labFinderViewSvc,
            IPrefMgr prefMgr,
            IAccessCheck accessCheck,
            [CurrentUser] DravivelUserBLL currentUser,
            IHTTPResponseMaker responseMaker)
        {
            this.labFinderViewSvc = labFinderViewSvc;
            this.prefMgr = prefMgr;
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
        }

        /// <summary>
        /// Returns null when every lab passes, and that null means go on. All stops at the first
        /// denied lab. An empty result passes, so the caller gets OK with an empty list. Each LabId
        /// and the user id must have values, because .Value is read unguarded.
        /// </summary>
        private HttpResponseMessage CheckEntitiesAccess(IEnumerable<LabFinderView> views)
        {
            if (!views.All(e => this.accessCheck.Lab(e.LabId.Value, this.currentUser.DravivelUserId.Value, checkPrefGroup: true)))
            {
                return this.responseMaker.CreateForbiddenResponse(
                    this.Request, "You do not have access to one or more of the requested labs.");
            }

            return null;
        }

        public HttpResponseMessage Get([FromUri] LabFinderViewSearchArgs sa)
        {
            sa.AllowCrossDivisionAccess = this.prefMgr.Clinical.AllowCrossDivisionAccessOnLabs;
            sa.IncludeRestricted = false;
            var labs = this.labFinderViewSvc.Search(sa.GetArgs());
            var accessRes = this.CheckEntitiesAccess(labs);
            if (accessRes != null)
            {
                return accessRes;
            }

            // Ordering is applied to the mapped models after the access check, so it does not
            // affect which labs are checked.
            return this.responseMaker.CreateOkResponse(this.Request, labs.Select(lfv => new LabFinderViewModel(lfv)).OrderByDescending(lfv => lfv.OrderDate));
        }

    }
}
