/*
 * Answers inbound referral searches for the current user. The query arguments are validated, the
 * view service searches inside a transaction, and each result row is wrapped in a
 * ReferralInboundViewModel for the response.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.Referral;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Referral
{
    public class ReferralInboundViewController : ApiController
    {
        private readonly ReferralInboundViewSvc refViewSvc;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ITransFactory transFactory;
        private readonly DravivelUserBLL currentUser;

        public ReferralInboundViewController(ReferralInboundViewSvc refViewSvc, IHTTPResponseMaker responseMaker, ITransFactory transFactory, [SelveMex.Common.Shared.DI.CurrentUser]DravivelUserBLL currentUser)
        {
            this.refViewSvc = refViewSvc;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
            this.currentUser = currentUser;
        }

        [PrefAccess(PrefName.ReferralInboundAccess)]
        [HttpGet]
        public HttpResponseMessage Search([FromUri] ReferralInboundViewSearchArgs searchArgs)
        {
            // Only the args object's own Validate decides this. On failure the bad-request
            // response carries the args and no ModelState.
            if (!searchArgs.Validate())
                return responseMaker.CreateBadRequestResponse(Request, searchArgs, null);

            using (var trans = transFactory.CreateTrans())
            {
                // ToList runs the search while the transaction is open. The Select that follows is
                // deferred but reads only the in-memory list. DravivelUserId must have a value.
                var results = refViewSvc.Search(trans, currentUser.DravivelUserId.Value, searchArgs.PatientId, searchArgs.AppointmentId, searchArgs.ReferralInboundId, searchArgs.LastName, searchArgs.FirstName, searchArgs.GroupName, searchArgs.ActiveOnly)
                                  .ToList();
                return responseMaker.CreateOkResponse(Request, results.Select(v => new ReferralInboundViewModel(v)));
            }
        }

    }
}
